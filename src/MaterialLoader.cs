/*
 * Applies one material to the bus body's renderer and to every door's renderer. The material comes
 * from the textures array when isTexture is set, otherwise from colors, at position
 * currentMaterialIndex. Awake caches the body renderer, so LoadMaterial must run after Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialLoader : MonoBehaviour {
    public GameObject busBody;
    public GameObject[] busDoors;
    public bool isTexture;
    public int currentMaterialIndex;
    public Material[] textures;
    public Material[] colors;
    Renderer render;
    void Awake() {
        this.render = busBody.GetComponent<Renderer>();
    }
    public void LoadMaterial() {
        Debug.Log("Material Loader : Material Loaded");
        if (isTexture) {
            // The Length test only skips an empty array. currentMaterialIndex must already be in
            // range, for example 0 to 2 when three materials are assigned.
            if (textures.Length > 0) {
                render.material = textures[currentMaterialIndex];
                                
                foreach(GameObject doorFrame in busDoors){
                  Renderer doorRender = doorFrame.GetComponent<Renderer>();
                  doorRender.material = textures[currentMaterialIndex];
                }
                
            }
        } else {
            if(colors.Length > 0){
                render.material = colors[currentMaterialIndex];
                
                foreach(GameObject doorFrame in busDoors){
                  Renderer doorRender = doorFrame.GetComponent<Renderer>();
                  doorRender.material = colors[currentMaterialIndex];
                }
            }
        }
    }
}
