// The start: does the host program's part for the city forecast add-in, and no more. It deploys
// the add-in folder, makes the main view the active view, finds the add-in's display binding by
// reflection as the host does, and opens the file given on the command line as a layer.
using System;
using System.IO;
using System.Windows.Forms;
using Micaps.AddIn.MainView;
using Micaps.Base;
using renvofen.micaps3;

static class Program
{
    // The tools that C_CityfcstI.ProcessMouseEvent handles, offered in the view's tool box.
    static readonly string[] ToolIds =
    {
        "RENVOFEN_MICAPS3_CITYFCSTI_Single", "RENVOFEN_MICAPS3_CITYFCSTI_C12", "RENVOFEN_MICAPS3_CITYFCSTI_C24",
        "RENVOFEN_MICAPS3_CITYFCSTI_0", "RENVOFEN_MICAPS3_CITYFCSTI_1", "RENVOFEN_MICAPS3_CITYFCSTI_2",
        "RENVOFEN_MICAPS3_CITYFCSTI_3", "RENVOFEN_MICAPS3_CITYFCSTI_4", "RENVOFEN_MICAPS3_CITYFCSTI_6",
        "RENVOFEN_MICAPS3_CITYFCSTI_7", "RENVOFEN_MICAPS3_CITYFCSTI_8", "RENVOFEN_MICAPS3_CITYFCSTI_9",
        "RENVOFEN_MICAPS3_CITYFCSTI_10", "RENVOFEN_MICAPS3_CITYFCSTI_11", "RENVOFEN_MICAPS3_CITYFCSTI_12",
        "RENVOFEN_MICAPS3_CITYFCSTI_13", "RENVOFEN_MICAPS3_CITYFCSTI_14", "RENVOFEN_MICAPS3_CITYFCSTI_15",
        "RENVOFEN_MICAPS3_CITYFCSTI_16", "RENVOFEN_MICAPS3_CITYFCSTI_17", "RENVOFEN_MICAPS3_CITYFCSTI_18",
        "RENVOFEN_MICAPS3_CITYFCSTI_19", "RENVOFEN_MICAPS3_CITYFCSTI_0-3", "RENVOFEN_MICAPS3_CITYFCSTI_3-4",
        "RENVOFEN_MICAPS3_CITYFCSTI_4-5", "RENVOFEN_MICAPS3_CITYFCSTI_5-6", "RENVOFEN_MICAPS3_CITYFCSTI_6-7",
        "RENVOFEN_MICAPS3_CITYFCSTI_7-8", "RENVOFEN_MICAPS3_CITYFCSTI_8-9", "RENVOFEN_MICAPS3_CITYFCSTI_9-10",
        "RENVOFEN_MICAPS3_CITYFCSTI_NUMBER", "RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu", "RENVOFEN_MICAPS3_INTERACTIVE_DaYu",
        "RENVOFEN_MICAPS3_INTERACTIVE_BaoYu", "RENVOFEN_MICAPS3_INTERACTIVE_XiaoXue", "RENVOFEN_MICAPS3_INTERACTIVE_QingTian",
        "RENVOFEN_MICAPS3_INTERACTIVE_Wu", "RENVOFEN_MICAPS3_INTERACTIVE_LeiBao", "RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng",
        "RENVOFEN_MICAPS3_INTERACTIVE_WuFeng", "RENVOFEN_MICAPS3_MAIN_CUT"
    };

    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: CityfcstIHost.exe FILE");
            return 2;
        }
        GlobalRes.DeployModual["RENVOFEN_MICAPS3_CITYFCSTI"] =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "cityfcstI");
        MainView view = new MainView(ToolIds);
        Micaps.Base.Gui.WorkspaceSingleton.Workspace.ActiveViewContent = view;
        GlobalRes.currentGraphics = view.Map.ViewWidget;

        string file = Path.GetFullPath(args[0]);
        foreach (Type type in typeof(C_CityfcstI).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(ILayerDisplayBinding).IsAssignableFrom(type))
                continue;
            ILayerDisplayBinding binding = (ILayerDisplayBinding)Activator.CreateInstance(type, true);
            if (binding.CanCreateForFile(file))
                view.AddLayer(binding.CreateLayerForFile(new OpenedFile(file)));
        }
        Application.Run(view);
        return 0;
    }
}
