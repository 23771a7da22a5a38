using UnityEngine;
public class MapGeneration
{
    /// <summary>
    /// Each step after the starting facing is a turn of 90 or -90, or zero for a jump, seeded by the map.
    /// </summary>
    public Vector3[] Generation(int map)
    {
        System.Random random = new System.Random(map);
        Vector3[] rotations = new Vector3[500];
        for (int i = 1; i < rotations.Length; i++)
        {
            rotations[i] = new Vector3(0f, 0f, (random.Next(3) - 1) * 90f);
        }
        return rotations;
    }

    /// <summary>
    /// Ten times each turn, so that six camera frames at 60 fps follow it.
    /// </summary>
    public Vector3[] CameraGeneration(int map)
    {
        Vector3[] rotations = Generation(map);
        for (int i = 0; i < rotations.Length; i++)
        {
            rotations[i] = rotations[i] * 10f;
        }
        return rotations;
    }
}
