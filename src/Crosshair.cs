/*
 * Draws a crosshair texture centred on screen on each GUI pass while the static OriginalOn flag,
 * true by default, stays set.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Crosshair : MonoBehaviour
{
	public Crosshair()
	{
	}

	static Crosshair()
	{
		OriginalOn = true;
	}

	public virtual void Start()
	{
		// Integer division centres the rect once: a 1920-wide screen and 32-wide texture give x =
		// 944.
		position = new Rect((Screen.width - crosshairTexture.width) / 2, (Screen.height - crosshairTexture.height) / 2, crosshairTexture.width, crosshairTexture.height);
	}

	public virtual void OnGUI()
	{
		if (OriginalOn)
		{
			GUI.DrawTexture(position, crosshairTexture);
		}
	}

	public virtual void Main()
	{
	}
}
