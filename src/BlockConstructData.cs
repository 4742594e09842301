/*
 * Serializable record of one block construct: its name, maxSteine and recordSteine counts, unlock
 * and try flags, star threshold, positions, rotations and block ids held as strings, a material
 * list and a preview sprite set index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BlockConstructData
{
    public string name;
    public int maxSteine;
    public int recordSteine;
    public bool unlocked;
    public bool trymode;
    public int minimumStars; // minimum stars needed    
    public string serializedPositions; // serialized
    public string serializedRotations; // serialized
    public string serializedBlockIds; // serialized
    public List<Material> materialMapping;
    public int previewSpriteSetIndex; // e.g. 0
}
