/*
 * Each time the object is enabled, every child whose name parses as an integer shows the sprite
 * with that name and gets a 70 by 70 box collider.
 */
using UnityEngine;

public class FaceParent : MonoBehaviour {
    void OnEnable() {
        for (int i = 0; i < this.transform.childCount; i++) {
            Transform child = this.transform.GetChild(i);
            Vector3 size = new Vector3(70f, 70f);

            int name = 0;
            // Children with non-numeric names are skipped; numeric ones need both a UISprite and a
            // BoxCollider.
            if (int.TryParse(child.gameObject.name, out name)) {
                 child.gameObject.GetComponent<UISprite>().spriteName = child.gameObject.name;
                child.gameObject.GetComponent<BoxCollider>().size = size;
            }
        }
    }
	
}
