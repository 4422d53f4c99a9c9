/*
 * Turns on one GameObject from the meshes array, by given index or at random, without deactivating
 * any others.
 */
using UnityEngine;

public class MultipleMeshScript : MonoBehaviour
{
    public GameObject[] meshes;
    public int meshID;

    void Start()
    {
        
    }

    public void EnableMesh(int id)
    {
        meshes[id].SetActive(true);
    }

    public void EnableRandomMesh()
    {
        meshID = Random.Range(0, meshes.Length);
        meshes[meshID].SetActive(true);
    }
}
