// Plain stand-in of the host program's interactive layer types: C_InteractiveSymbol_Base (a
// symbol placed on the map), and in MICAPS3 the IInteractive mouse interface and LayerZOrder.
public abstract class C_InteractiveSymbol_Base
{
    public object data;
    public Micaps.Map.MicapsMap map;
    public string GlobalMicapsID;
    public bool selected;

    public abstract void Draw(GLGraphics g, bool onMem);
    public abstract bool Selected(GLGraphics canvas, float lon, float lat, float x, float y);

    public virtual void SaveMicaps14(System.IO.StreamWriter sw, int state)
    {
    }

    public virtual void SaveXml(System.IO.StreamWriter sw)
    {
    }
}

namespace MICAPS3
{
    public interface IInteractive
    {
        void ProcessMouseEvent(int mouseId, int statusId, int KEYStatus, int x, int y, string toolId);
    }

    public class LayerZOrder
    {
        public object obj;
        public int zOrder;
    }
}
