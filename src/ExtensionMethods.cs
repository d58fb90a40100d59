/*
 * Small helpers: an in-place random shuffle for arrays and compact x/y/z text for Vector3 and
 * Quaternion values.
 */
using UnityEngine;

public static class ExtensionMethods
{
    public static void Shuffle<T>(this T[] originalArray)
    {
        System.Random r = new System.Random();

        for (int i = 0; i < originalArray.Length; i++)
        {
            // Next's upper bound is exclusive, so rIndex lies in [i, Length-1] and an element may
            // swap with itself. An empty array skips the loop.
            int rIndex = r.Next(i, originalArray.Length);
            T temp = originalArray[i];
            originalArray[i] = originalArray[rIndex];
            originalArray[rIndex] = temp;
        }
    }

    public static string ToStringFormat(this Vector3 vector)
    {
        return string.Format("x:{0} y:{1} z:{2}", vector.x, vector.y, vector.z);
    }

    public static string ToStringFormat(this Quaternion quaternion)
    {
        return string.Format("x:{0} y:{1} z:{2}", quaternion.x, quaternion.y, quaternion.z);
    }
}
