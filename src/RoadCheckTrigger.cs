using UnityEngine;

/// <summary>
/// A single flag, so a second overlapping connector leaving clears it while another still touches.
/// </summary>
public class RoadCheckTrigger : MonoBehaviour
{

    public bool isConnectedToRoad;

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("BuildingConnector"))
        {
            isConnectedToRoad = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("BuildingConnector"))
        {
            isConnectedToRoad = false;
        }

    }
}
