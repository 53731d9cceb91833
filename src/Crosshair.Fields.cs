/*
 * Holds the crosshair's texture, its screen rectangle and a shared switch.
 */
using UnityEngine;

public partial class Crosshair
{
	public Texture2D crosshairTexture;
	public Rect position;
	public static bool OriginalOn;
}
