/*
 * Draws editor gizmo lines in the colour Cgizmoz, joining the descendants of this object one after
 * another in hierarchy order.
 */
using UnityEngine;
using DG.Tweening;
public class PathShow : MonoBehaviour {
	
	public Transform[] AllPaths;
	public Color Cgizmoz = Color.red;
	
	
	
	void OnDrawGizmos()
	{
		
		AllPaths = transform.GetComponentsInChildren < Transform>();
		
		
		
		for (int i=0;i < AllPaths.Length ;i++)
		{
			
			
			// Index 0 is this transform itself, so the lines begin with the first and second
			// child. The test i > 1 keeps index 1 from drawing a line back to the parent.
			if (i > 1 && AllPaths[i] != transform)
			{
				int j = i - 1;
				
				
				
				
				Gizmos.color = Cgizmoz;
				
				Gizmos.DrawLine(AllPaths[j].position,AllPaths[i].position);
				
				
				
				
				
				
			}
			
		}
		
	}
	
	
	
	
}
