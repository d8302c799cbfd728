/*
 * Sorts the main camera's width-to-height ratio into named screen shapes for layout code.
 */
using UnityEngine;

public class AspectRatio
{

    public static DeviceAspectRatio GetAspectRatio()
    {
        // Throws if no camera is tagged as the main camera.
        float aspect = Camera.main.aspect;
        // Thresholds go from widest to narrowest, and the first one met wins; a 2160x1080 screen
        // gives 2.0 and lands here, while exactly 1.9 falls through.
        if (aspect > 1.9f)
        {
            return DeviceAspectRatio.ratio_18x9;
        }
        // 1920x1080 gives about 1.7778, just over 1.776, so it counts as 16x9.
        if (aspect >= 1.776f)
        {
            return DeviceAspectRatio.ratio_16x9;
        }
        if (aspect >= 1.76f)
        {
            return DeviceAspectRatio.ratio_71x40;
        }
        if (aspect >= 1.7f)
        {
            return DeviceAspectRatio.ratio_17x10;
        }
        if (aspect >= 1.66f)
        {
            return DeviceAspectRatio.ratio_5x3;
        }
        if (aspect >= 1.59f)
        {
            return DeviceAspectRatio.ratio_16x10;
        }
        if (aspect >= 1.45f)
        {
            return DeviceAspectRatio.ratio_3x2;
        }
        if (aspect >= 1.33f)
        {
            return DeviceAspectRatio.ratio_4x3;
        }
        if (aspect >= 1.24f)
        {
            return DeviceAspectRatio.ratio_5x4;
        }

        // Anything narrower than 1.24, such as a portrait screen, falls back to 16x9.
        return DeviceAspectRatio.ratio_16x9;
    }
}
