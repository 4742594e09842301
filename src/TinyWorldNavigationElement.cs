/*
 * Serializable entry for one tiny world, linking an id and swipe index to its scene objects and
 * unlock timeline, with lock and completion state kept as ints.
 */
using UnityEngine;
using UnityEngine.Playables;

[System.Serializable]
public class TinyWorldNavigationElement 
{
    public int id;
    public int swipeIndex;
    public GameObject tinyWorld;
    public GameObject tinyWorldCoin;
    public GameObject bodenDefault;
    public GameObject locker;
    public PlayableDirector unlockTimeline;

    public int isLocked;
    public int hasCompleted;

}
