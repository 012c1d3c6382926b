// Stand-in for the Google Analytics plugin: LogScreen sends nothing; it logs the title and keeps it.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public List<string> logged = new List<string>();

    public void LogScreen(string title)
    {
        Debug.Log("Google Analytics: screen " + title);
        logged.Add(title);
    }
}
