/*
 * Builds a level from '#'-separated strings of block IDs, positions and rotations, and records
 * each block's start pose for later resets. It also shuffles a play order into blocks. Players
 * must remove blocks in that order: BlockDisapear accepts a tapped block only if its ID equals
 * currentSpriteIndex, then advances currentBlockIndex and sends the current and next IDs to the
 * UI. Blocks start kinematic; ReleaseBlocks hands them to physics and sets startDelay one second
 * later, and only after that can a block touching "basis" trigger GameOver. Input arrives as
 * press, drag and tap calls: drags turn the camera and the 3D logo, and vertical drags zoom.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;
using DG;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UnityEngine.InputSystem;

public class BlockManager : MonoBehaviour
{
    public bool useInputSystem;

    public UiManagerWoodenBlocks uiManager;
    public GameObject world;
    public Camera followCam;
    public Rotation cameraRotation;

    public GameObject poofSystem;
    public GameObject BlitzSystem;
    private ParticleSystem poofParticleSystem;

    public bool paused;
    public bool pressed;
    /// <summary>
    /// Play order of the blocks, shuffled after creation; removal follows this list, while
    /// blockStartReferences keeps creation order.
    /// </summary>
    public List<GameObject> blocks;
    /// <summary>
    /// Index into blocks of the block to remove next; it reaches blocks.Count once every block is
    /// cleared.
    /// </summary>
    public int currentBlockIndex;
    public int currentSpriteIndex;
    public bool gameover;
    /// <summary>
    /// Set by DelayedInit one second after release, and cleared by FreezeBlocks and RestartGame;
    /// while false, GameOver returns at once.
    /// </summary>
    public bool startDelay;

    /// <summary>
    /// These three lists are parallel: entry i of each describes the same block, so they are filled
    /// and cleared together.
    /// </summary>
    public List<Vector3> blockStartPositions;
    public List<Quaternion> blockStartRotations;
    public List<GameObject> blockStartReferences;
    public GameObject Logo3D;

    public int collectedStars = 0;

    public List<GameObject> prefabs;
    /// <summary>
    /// While true, BlockDisapear ignores every tap; PreventTapping and AllowTapping toggle it.
    /// </summary>
    public bool previewTransition;

    private void Awake()
    {
    }

    void Start()
    {
        poofParticleSystem = poofSystem.GetComponent<ParticleSystem>();
    }

    /// <summary>
    /// Each physics step picks the field of view by orientation. Portrait uses 65 plus the user's
    /// zoom offset and puts the logo at y 16; landscape uses 45 and y 12. The zero-duration DOMoveY
    /// places the logo at once.
    /// </summary>
    void FixedUpdate()
    {
        if (Screen.width < Screen.height)
        {
            followCam.fieldOfView = 65f + uiManager.zoomstufeUser;
            Logo3D.transform.DOMoveY(16f, 0f);
        }
        else
        {
            followCam.fieldOfView = 45f + uiManager.zoomstufeUser;
            Logo3D.transform.DOMoveY(12f, 0f);
        }
    }


    private void DelayedInit()
    {
        startDelay = true;
    }

    public void ReleaseBlocks()
    {
        for (int i = 0; i < blocks.Count; i++)
        {
            blocks[i].GetComponent<Rigidbody>().isKinematic = false;
        }

        // Delaying startDelay means contact with "basis" during the first second after release
        // cannot end the game.
        Invoke("DelayedInit",1f);
    }

    public void FreezeBlocks()
    {
        for (int i = 0; i < blocks.Count; i++)
        {
            blocks[i].GetComponent<Rigidbody>().isKinematic = true;
        }

        // CancelInvoke drops a pending DelayedInit, so a freeze within that first second cannot
        // later switch startDelay on.
        CancelInvoke();
        startDelay = false;
    }

    /// <summary>
    /// Each string holds one entry per block, joined by '#'. Positions are x*y*z and rotations
    /// x*y*z*w, parsed in en-US format so '.' is the decimal point whatever the device locale. IDs
    /// are 1-based: ID 3 picks prefabs[2] and materialMapping[2].
    /// </summary>
    public void CreateWorld(string blockIds, string positions, string rotations, List<Material> materialMapping, int spriteSetIndex)
    {
        CleanUpWorld();

        string[] bIDs = blockIds.Split(char.Parse("#"));
        string[] pos = positions.Split(char.Parse("#"));
        string[] rot = rotations.Split(char.Parse("#"));

        for ( int i = 0; i < bIDs.Length; i++)
        {
            //weltkoord
            string[] tmp = pos[i].Split(char.Parse("*"));
            Vector3 position = new Vector3();
            position.x = float.Parse(tmp[0], new CultureInfo("en-US").NumberFormat);
            position.y = float.Parse(tmp[1], new CultureInfo("en-US").NumberFormat);
            position.z = float.Parse(tmp[2], new CultureInfo("en-US").NumberFormat);

            //weltkoord
            string[] tmp2 = rot[i].Split(char.Parse("*"));
            Quaternion rotation = new Quaternion();
            rotation.x = float.Parse(tmp2[0], new CultureInfo("en-US").NumberFormat);
            rotation.y = float.Parse(tmp2[1], new CultureInfo("en-US").NumberFormat);
            rotation.z = float.Parse(tmp2[2], new CultureInfo("en-US").NumberFormat);
            rotation.w = float.Parse(tmp2[3], new CultureInfo("en-US").NumberFormat);

            GameObject go = Instantiate(prefabs[int.Parse(bIDs[i]) - 1], position, rotation, world.transform);
            // Kinematic blocks hold their pose until ReleaseBlocks.
            go.GetComponent<Rigidbody>().isKinematic = true;
            go.GetComponent<BlockController>().blockManager = this;
            go.GetComponent<BlockController>().useInputSystem = useInputSystem;

            go.GetComponent<BlockController>().normalMat = materialMapping[int.Parse(bIDs[i]) - 1];

            blockStartPositions.Add(position);
            blockStartRotations.Add(rotation);
            blockStartReferences.Add(go);

            blocks.Add(go);
        }

        int blockCount = blocks.Count;

        // 1000 swaps of two random positions shuffle the play order; when both indices coincide,
        // that swap changes nothing. blockStartReferences is not reordered.
        for (int i = 0; i < 1000; i++)
        {
            int randomIndexA = Random.Range(0, blockCount);
            int randomIndexB = Random.Range(0, blockCount);

            GameObject a = blocks[randomIndexA];
            GameObject b = blocks[randomIndexB];

            blocks[randomIndexA] = b;
            blocks[randomIndexB] = a;
        }

        uiManager.previewSpriteSetIndex = spriteSetIndex;
    }

    /// <summary>
    /// Reads the ID at currentBlockIndex into currentSpriteIndex and sends it to the UI along with
    /// the following block's ID; at the last index, 11 is sent as the next value.
    /// </summary>
    public void NextPreview()
    {
        currentSpriteIndex = blocks[currentBlockIndex].GetComponent<BlockController>().blockID;

        int nextSpriteIndex = 0;

        if (currentBlockIndex + 1 < blocks.Count)
        {
            nextSpriteIndex = blocks[currentBlockIndex + 1].GetComponent<BlockController>().blockID;
        }
        else
        {
            nextSpriteIndex = 11;
        }

        uiManager.NextBlockPreview(currentSpriteIndex, nextSpriteIndex);
    }

    public void CleanUpWorld()
    {
        blockStartPositions.Clear();
        blockStartRotations.Clear();
        blockStartReferences.Clear();


        for (int i = 0; i < blocks.Count; i++)
        {
            // Destroy takes effect at the end of the frame, but the list is emptied right away.
            Destroy(blocks[i]);
        }

        blocks.Clear();
    }

    /// <summary>
    /// Does nothing before startDelay. The gameover flag lets only the first qualifying call play
    /// BlitzSystem's particles at the block and notify the UI.
    /// </summary>
    public void GameOver(GameObject exBlock)
    {
        if (startDelay == false)
        {
            return;
        }

        if (gameover == false)
        {
            gameover = true;
            BlitzSystem.transform.localPosition = exBlock.transform.localPosition;
            BlitzSystem.GetComponent<ParticleSystem>().Play();
            
            uiManager.GameOver();
        }
        
    }

    /// <summary>
    /// Matching is by ID, not by object, so any block sharing the current ID is accepted. Example:
    /// with play-order IDs [4, 2, 7] at index 0, tapping ID 4 hides that block and moves to index
    /// 1, where currentSpriteIndex becomes 2 and the preview shows 7 next. Tapping ID 2 then moves
    /// to index 2, and 11 is sent as the next value.
    /// </summary>
    public void BlockDisapear(GameObject targetBlock, int blockID)
    {
        if (previewTransition)
        {
            return;
        }

        if (blockID == currentSpriteIndex)
        {
            poofSystem.transform.localPosition = targetBlock.transform.localPosition;
            poofParticleSystem.Play();
            targetBlock.SetActive(false);
            currentBlockIndex++;

            uiManager.CountBlocks();

            // After the last block, the UI's GameOver is called directly, so this class's gameover
            // flag and startDelay play no part here.
            if (currentBlockIndex == blocks.Count)
            {
                Debug.Log("Spieler hat alle Steine abgräumt!");
                uiManager.GameOver();
            }
            else
            {
                currentSpriteIndex = blocks[currentBlockIndex].GetComponent<BlockController>().blockID;

                int nextSpriteIndex = 0;

                if (currentBlockIndex + 1 < blocks.Count)
                {
                    nextSpriteIndex = blocks[currentBlockIndex + 1].GetComponent<BlockController>().blockID;
                }
                else
                {
                    nextSpriteIndex = 11;
                }

                uiManager.NextBlockPreview(currentSpriteIndex, nextSpriteIndex);
            }
        }
    }

    public void PreventTapping()
    {
        previewTransition = true;
    }

    public void AllowTapping()
    {
        previewTransition = false;
    }

    /// <summary>
    /// Moves the current block to the end of the play order; the block that followed takes its
    /// index, and NextPreview refreshes the IDs. With one block left, the order stays the same.
    /// </summary>
    public void BlockJoker()
    {
        GameObject currentBlock = blocks[currentBlockIndex];
        blocks.RemoveAt(currentBlockIndex);
        blocks.Add(currentBlock);
        NextPreview();
    }

    public void Pressed()
    {
        if (paused || uiManager.home)
        {
            return;
        }
        pressed = true;
    }

    public void Released()
    {
        if (paused || uiManager.home)
        {
            return;
        }
        pressed = false;
        cameraRotation.speed = 0f;
        Logo3D.GetComponent<Rotation>().speed = 0f;
    }

    /// <summary>
    /// The horizontal delta becomes the rotation speed of the camera and the logo until Released
    /// sets it back to 0. A vertical delta of 30 or more zooms out, one below -30 zooms in, and
    /// values in between do neither.
    /// </summary>
    public void Dragging(float DeltaX, float DeltaY)
    {
        if (paused || uiManager.home)
        {
            return;
        }
        cameraRotation.speed = DeltaX;

        Logo3D.GetComponent<Rotation>().speed = DeltaX;

        if(DeltaY >= 30f)
        {
            uiManager.ZoomOut();
        }

        if (DeltaY < -30f)
        {
            uiManager.ZoomIn();
        }
    }

    /// <summary>
    /// Physics.Raycast reports the nearest collider only, so a block behind another object cannot
    /// be hit.
    /// </summary>
    public void TryToRemoveBlock(Vector2 touchPosition)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(touchPosition);
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.CompareTag("block"))
            {
                hit.collider.gameObject.GetComponent<BlockController>().ExternTap();
            }
        }
    }

    public void TryToRemoveBlockMouse(Vector2 touchPosition)
    {
        RaycastHit hit;

        // Aims the ray at the mouse pointer read from the Input System.
        Ray ray = Camera.main.ScreenPointToRay(Mouse.current.position.ReadValue());
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.CompareTag("block"))
            {
                hit.collider.gameObject.GetComponent<BlockController>().ExternTap();
            }
        }
    }

    public void QuitGame()
    {
        currentBlockIndex = 0;
    }

    public void ResumeGameAfterSuccess()
    {
        
    }

    /// <summary>
    /// Restores each block to its recorded pose, reactivates it and resets its material; play order
    /// and indices stay as they are.
    /// </summary>
    public void ResetBlocks()
    {
        for (int i = 0; i < blockStartReferences.Count; i++)
        {
            
            blockStartReferences[i].transform.position = blockStartPositions[i];
            blockStartReferences[i].transform.rotation = blockStartRotations[i];
            blockStartReferences[i].SetActive(true);
            blockStartReferences[i].GetComponent<BlockController>().ResetMaterial();
        }
    }

    /// <summary>
    /// Applies the same restore as ResetBlocks, then reshuffles the play order; currentBlockIndex
    /// and the preview are left unchanged.
    /// </summary>
    public void MischeSteine()
    {
        for (int i = 0; i < blockStartReferences.Count; i++)
        {
            blockStartReferences[i].transform.position = blockStartPositions[i];
            blockStartReferences[i].transform.rotation = blockStartRotations[i];
            blockStartReferences[i].SetActive(true);
            blockStartReferences[i].GetComponent<BlockController>().ResetMaterial();
        }


        int blockCount = blocks.Count;

        for (int i = 0; i < 1000; i++)
        {
            int randomIndexA = Random.Range(0, blockCount);
            int randomIndexB = Random.Range(0, blockCount);

            GameObject a = blocks[randomIndexA];
            GameObject b = blocks[randomIndexB];

            blocks[randomIndexA] = b;
            blocks[randomIndexB] = a;
        }
    }

    /// <summary>
    /// Restores poses, reshuffles, points at the first block, refreshes the preview, clears the
    /// flags and then releases physics.
    /// </summary>
    public void RestartGame()
    {
        for (int i = 0; i < blockStartReferences.Count; i++)
        {
            blockStartReferences[i].transform.position = blockStartPositions[i];
            blockStartReferences[i].transform.rotation = blockStartRotations[i];
            blockStartReferences[i].SetActive(true);
            blockStartReferences[i].GetComponent<BlockController>().ResetMaterial();
        }

        int blockCount = blocks.Count;

        for (int i = 0; i < 1000; i++)
        {
            int randomIndexA = Random.Range(0, blockCount);
            int randomIndexB = Random.Range(0, blockCount);

            GameObject a = blocks[randomIndexA];
            GameObject b = blocks[randomIndexB];

            blocks[randomIndexA] = b;
            blocks[randomIndexB] = a;
        }

        currentBlockIndex = 0;

        currentSpriteIndex = blocks[currentBlockIndex].GetComponent<BlockController>().blockID;
        NextPreview();
        gameover = false;
        paused = false;
        // startDelay is cleared before release, so collisions in the first second after a restart
        // are ignored again.
        startDelay = false;
        ReleaseBlocks();
        Invoke("DelayedInit", 1f);
    }
}
