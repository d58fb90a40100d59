/*
 * Adds nothing to Button_OpenLevel, so the level it loads comes from the inherited level field.
 */
using UnityEngine;

public class Button_OpenMutfakScene : Button_OpenLevel
{
}
