/*
 * Once a second, destroys one gravity-using Player object when their count exceeds maxRagdolls.
 */
using UnityEngine;

[System.Serializable]
public class ClearRagdolls : MonoBehaviour {
	public int maxRagdolls;
	
	public GameObject rag;
	void Start () {
		InvokeRepeating("ClearRags", 1,1);
	}
	
	void ClearRags () {
		int i = 0;
		foreach(GameObject h in GameObject.FindGameObjectsWithTag("Player")) {
			if(h.rigidbody.useGravity) {
				// Keeps the first candidate until it is destroyed, then picks another.
				if(!rag) rag = h;
				i++;
			}  
       }

		if(maxRagdolls < i) Destroy(rag);
	}
}
