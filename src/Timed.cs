/*
 * Gives the object its own copy of its material, then each frame raises the shader's _Amount by
 * elapsed time times m_fDestruktionSpeed until it reaches maxfTime.
 */
using UnityEngine;

public class Timed : MonoBehaviour {
	public Material m_Mat;
	public float m_fTime ;
	public float m_fDestruktionSpeed  = 0.2f;
	public float  maxfTime = 0.4f;
	void Awake () {
		m_Mat = new Material(this.renderer.material);
		this.renderer.material = m_Mat;
	}

	// Update is called once per frame
    void Update () {
		if (m_fTime < maxfTime){
			m_fTime+=Time.deltaTime*m_fDestruktionSpeed;
			m_Mat.SetFloat("_Amount",m_fTime);
		} 
	
	}
}
