/*
 * Applies custom gravity to a rigidbody on each physics step, either toward a sphere centre at the
 * origin or straight down. After each frame it turns the object so its up axis matches that
 * gravity. gravityType is static, so changing it switches every Gravity component at once.
 */
using UnityEngine;

[System.Serializable]
public class GRAVITY_TP {
	public const int SPHERE = 0;
	public const int FLOOR = 1;
}
public class Gravity : MonoBehaviour {
	
	public static int gravityType = GRAVITY_TP.FLOOR;
	private Vector3 gravitydir;		//重力方向.
	public float gravityIntensity = 8.0f;		//重力の強さ.
	private Vector3 sphereCenter = Vector3.zero; //星の中心点.
	// Use this for initialization
	void Start () {
		//自身の重力（地球の重力）を無効に.
		rigidbody.useGravity = false;
		//星は原点に配置されている.
		if( gravityType == GRAVITY_TP.SPHERE ){
		   gravitydir = sphereCenter - transform.position;
		   gravitydir.Normalize();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	//================================
	// 物理演算用Update.
	//================================
	void FixedUpdate()
	{
		//重力方向.
		if( gravityType == GRAVITY_TP.SPHERE ){
			// Recomputed every step because the direction changes as the body moves; at the centre
			// itself the zero vector normalizes to zero, so no force is applied.
			gravitydir = sphereCenter - transform.position;
			gravitydir.Normalize();
			// 重力方向に力を加える.
			rigidbody.AddForce (gravitydir * (gravityIntensity));
		}
		else if( gravityType == GRAVITY_TP.FLOOR ){
			// AddForce uses the default force mode, so the resulting acceleration is
			// gravityIntensity divided by the body's mass.
			rigidbody.AddForce(-Vector3.up*gravityIntensity);
		}
	}
	
	public void LateUpdate () {
		// Looking at a point one unit ahead keeps the current facing; the two modes differ only in
		// the up hint.
		if( gravityType == GRAVITY_TP.SPHERE ){
			//自身の向きを球の中心から自身の位置に向けておく事で、自身が常に球の中心を向く
			transform.LookAt (transform.forward + transform.position, transform.position);
		}
		else if( gravityType == GRAVITY_TP.FLOOR ){
			transform.LookAt (transform.forward + transform.position, Vector3.up);
		}
	}
}
