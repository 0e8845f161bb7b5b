/*
 * Plain class holding default sensor settings, shared through a lazily created Instance. Its
 * fields mirror the tuning fields of RaycastHiter.
 */
using UnityEngine;
using DG.Tweening;
public class RaycastValues  {

	public static RaycastValues instance;
	public float distanceFromBody = 2.6f;
	public float SensorLength = 20f;
	
	public  float RightAngle = 14.8f;
	public float Leftangle = 13.5f;
	
	public float Rightsensorlength = 0.72f;
	public float leftSensorlength = 0.78f;

	public static RaycastValues Instance
	{
		get{
			// The first read creates the object and later reads return the same one. The public
			// instance field can also be replaced directly.
			if(instance == null)
			{
				instance = new RaycastValues();

			}
			
			return instance;

		}
	}
}
