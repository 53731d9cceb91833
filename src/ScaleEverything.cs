/*
 * Enlarges the whole scene by scale when this object's camera is switched on, and shrinks it back
 * when the camera is switched off. normalScale makes each change run once per switch. The
 * Transform list is taken once, in Start.
 */
using UnityEngine;

public class ScaleEverything : MonoBehaviour
{
	public enum ScaleType {SHRINK, ENLARGE};
	
	public float scale = 100;
	
	private Transform[] transforms;
	
	private bool normalScale = true;
	
	// Use this for initialization
	void Start ()
	{
  	camera.enabled = false;
 		transforms = FindObjectsOfType(typeof(Transform)) as Transform[];
  }
	
	// Update is called once per frame
	void Update ()
	{
		if(camera.enabled && normalScale)
		{
			normalScale = false;
			ScaleObjects(ScaleType.ENLARGE);
		}
		else if(!camera.enabled && !normalScale)
		{
			normalScale = true;
			ScaleObjects(ScaleType.SHRINK);
		}
	}
	
	private void ScaleObjects(ScaleType scaleType)
	{
		switch(scaleType)
		{
			case ScaleType.SHRINK:
				foreach(Transform t in transforms)
				{
					// Only root transforms are changed, because children follow their parent. For
					// example, a root at (1, 0, 2) moves to (100, 0, 200).
					if(t.parent != null)
						continue;
					t.localPosition = t.localPosition/scale;
					t.localScale = t.localScale/scale;
				}
				break;
			case ScaleType.ENLARGE:
				foreach(Transform t in transforms)
				{
					if(t.parent != null)
						continue;
					t.localPosition = t.localPosition * scale;
					t.localScale = t.localScale * scale;
				}
				break;
		}
	}
        
}
