/*
 * Tracks one block's taps and collisions: taps reach the manager only during live play, and
 * touching the object named "basis" reports game over to the manager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG;
using DG.Tweening;

public class BlockController : MonoBehaviour
{
    public bool useInputSystem;

    public int blockID;
    public GameObject platformSpecificView;
    public BlockManager blockManager;
    public Material normalMat;
    public Material gameOverMat;

    public List<MeshRenderer> meshRenderers;

    void Start()
    {
        ResetMaterial();
    }

    public void ExternTap()
    {
        // All three flags must be false, otherwise the tap is dropped with no effect.
        if (blockManager.paused == false && blockManager.gameover == false && blockManager.uiManager.home == false)
        {
            blockManager.BlockDisapear(this.gameObject, blockID);
        }
    }

    public void ResetMaterial()
    {
        for (int i = 0; i < meshRenderers.Count; i++)
        {
            meshRenderers[i].material = normalMat;
        }
    }

    private void OnDestroy()
    {
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.rigidbody.name == "basis")
        {
            // gameOverMat is shown only once the manager's startDelay is set, which matches
            // GameOver: the manager ignores calls before then.
            if (blockManager.startDelay)
            {
                for (int i = 0; i < meshRenderers.Count; i++)
                {
                    meshRenderers[i].material = gameOverMat;
                }
            }

            blockManager.GameOver(this.gameObject);
        }
    }
}
