/*
 * Panel model data that adds one sprite icon, read by checkbox-with-sprite models.
 */
using UnityEngine;

public class CheckboxSpriteData : SimplePanelModel
{
    public UnityEngine.Sprite Icon;
}
