/*
 * Wraps one sprite list in a serializable type so that Unity can store nested sets of sprites.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PreviewSpriteSetData
{
  public List<Sprite> previewSprites;
}
