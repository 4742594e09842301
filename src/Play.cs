/*
 * Loads the scene named "game" on the frame the A key goes down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Play : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown("a")) SceneManager.LoadScene("game");
    }
}
