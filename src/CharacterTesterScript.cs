/*
 * Counts frames and, each time the counter passes 300, logs a random phrase from its array and
 * restarts the count.
 */
using UnityEngine;

// Скрипт выводит в лог случайные фразы
public class CharacterTesterScript : MonoBehaviour
{
    private int timer;
    private string[] phrazes = new string[] { "Psidjic ebaniy", "Vot tak taak", "Kartoplya", "Ebat' ti krisyonok blyat'", "Ti pochti uvolen", "Ploho rabotaesh" };

    private void Start()
    {

    }

    private void Update()
    {

        // Pre-increment makes the log fire on the 301st Update after a reset.
        if (++timer > 300)
        {
            GeneratePhraze();
            timer = 0;
        }
    }

    private void GeneratePhraze()
    {
        Debug.Log(phrazes[Random.Range(0, phrazes.Length)]);
    }
}
