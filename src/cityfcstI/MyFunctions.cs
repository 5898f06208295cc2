/*
 * Computes the Euclidean distance between points (x, y) and (x1, y1) as a float.
 */
#region using  引用 

using System;

using renvofen.micaps3;

#endregion
namespace cityfcstI
{
    public static class MyFunctions
    {
        public static float distance(float x, float y, float x1, float y1)
        {
            return (float)Math.Sqrt((x - x1) * (x - x1) + (y - y1) * (y - y1));
        }
    }
}
