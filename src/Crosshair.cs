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
		position = new Rect((float)((Screen.width - ((Texture)crosshairTexture).width) / 2), (float)((Screen.height - ((Texture)crosshairTexture).height) / 2), (float)((Texture)crosshairTexture).width, (float)((Texture)crosshairTexture).height);
	}

	public virtual void OnGUI()
	{
		var isOn = true;
		if (OriginalOn == isOn)
		{
			GUI.DrawTexture(position, (Texture)crosshairTexture);
		}
	}

	public virtual void Main()
	{
	}
}
