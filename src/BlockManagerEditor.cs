/*
 * Collects every object tagged "block" at start and logs their count and three strings: world
 * positions as x*y*z, rotations as x*y*z*w, and blockIDs. Every value is written in en-US number
 * format, which is the layout BlockManager's CreateWorld parses. It also records each block's pose
 * and reference in lists, and sets startDelay one second after Start.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

public class BlockManagerEditor : MonoBehaviour
{
    public GameObject world;
    public Camera followCam;
    public GameObject[] blocks;
    public int currentBlockIndex;
    public int currentSpriteIndex;
    public bool startDelay;

    public List<Vector3> blockStartPositions;
    public List<Quaternion> blockStartRotations;
    public List<GameObject> blockStartReferences;

    void Start()
    {
        // The order of this array sets the order of entries in all three strings, which stay
        // index-aligned.
        blocks = GameObject.FindGameObjectsWithTag("block");
        string posString = "";
        string rotString = "";
        string ids = "";

        for (int i = 0; i < blocks.Length; i++)
        {
            // Each value is followed by '*' and each block by '#', so every string ends in '#'.
            posString += blocks[i].transform.position.x.ToString(new CultureInfo("en-US").NumberFormat) + "*" +
                        blocks[i].transform.position.y.ToString(new CultureInfo("en-US").NumberFormat) + "*" +
                        blocks[i].transform.position.z.ToString(new CultureInfo("en-US").NumberFormat) + "#";

            blockStartPositions.Add(blocks[i].transform.localPosition);

            rotString += blocks[i].transform.rotation.x.ToString(new CultureInfo("en-US").NumberFormat) + "*" +
            blocks[i].transform.rotation.y.ToString(new CultureInfo("en-US").NumberFormat) + "*" + 
            blocks[i].transform.rotation.z.ToString(new CultureInfo("en-US").NumberFormat) + "*" + 
            blocks[i].transform.rotation.w.ToString(new CultureInfo("en-US").NumberFormat) + "#";

            blockStartRotations.Add(blocks[i].transform.rotation);

            ids += blocks[i].GetComponent<BlockController>().blockID.ToString() + "#";

            blockStartReferences.Add(blocks[i]);
        }

        Debug.Log(blocks.Length);
        Debug.Log("----------------------");
        Debug.Log(posString);
        Debug.Log("----------------------");
        Debug.Log(rotString);
        Debug.Log("----------------------");
        Debug.Log(ids);

        Invoke("DelayedInit", 1f);
    }

    private void DelayedInit()
    {
        startDelay = true;
    }

    void Update()
    {
    }
}
