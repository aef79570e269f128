/*
 * Shifts the material's texture offset in y by 0.005 per second so the background slowly scrolls.
 */
using UnityEngine;

public class ScrollingBackGround : MonoBehaviour {

    // Update is called once per frame
    void Update () {
       Vector2 offset = GetComponent<MeshRenderer>().material.mainTextureOffset;
        offset.y += 0.005f * Time.deltaTime;
        GetComponent<MeshRenderer>().material.mainTextureOffset = offset;
    }
}
