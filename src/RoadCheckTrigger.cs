using UnityEngine;

/// <summary>
/// Counts the overlapping connectors, so the flag stays set while another still touches.
/// </summary>
public class RoadCheckTrigger : MonoBehaviour
{

    public bool isConnectedToRoad;
    int connectors;

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("BuildingConnector"))
        {
            isConnectedToRoad = ++connectors > 0;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("BuildingConnector"))
        {
            isConnectedToRoad = --connectors > 0;
        }

    }
}
