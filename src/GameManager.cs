using System.Collections;
using UnityEngine;
public class GameManager : MonoBehaviour
{
    public bool isStarted;
    public bool isTimeStarted;

    public void StartGame()
    {
        // The play button calls it.
        isStarted = true;
        isTimeStarted = true;
    }

    public IEnumerator GameOver()
    {
        // The death animation plays first.
        yield return new WaitForSeconds(1f);
        Stats stats = FileManager.GetStatsFromFile();
        stats.deathCount += 1;
        FileManager.SaveStatsToFile(stats);
    }
}
