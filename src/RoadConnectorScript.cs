/*
 * Tracks whether this connector's trigger overlaps another road connector, showing its material
 * yellow while free and transparent while touching. SetConnectedNode locks a pair by hiding both
 * ends and freezing their trigger updates. ReleaseConnectedNode shows both again in red and clears
 * the link on each side.
 */
using BE;
using UnityEngine;

public class RoadConnectorScript : MonoBehaviour
{
    public Building parentBuilding;
    public bool isConnected;
    public MeshRenderer meshRenderer;
    public Material material;
    public RoadConnectorScript connectedTo;
    public bool isActive = true;

    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        // Renderer.materials gives this renderer its own material instance, so the colour changes
        // below affect only this connector.
        material = meshRenderer.materials[0];
        material.color = new Color(1f, 1f, 0f, 1f);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("RoadConnector"))
        {
            // Inactive connectors ignore overlaps, so a locked pair keeps its link while other
            // connectors pass through.
            if (isActive)
            {
                isConnected = true;
                material.color = new Color(1f, 1f, 0f, 0f);
                connectedTo = col.gameObject.GetComponent<RoadConnectorScript>();
            }              
        }
    }

    private void OnTriggerExit(Collider col)
    {

        if (col.gameObject.CompareTag("RoadConnector"))
        {
            if (isActive)
            {
                isConnected = false;
                material.color = new Color(1f, 1f, 0f, 1f);
                connectedTo = null;
            }
        }
    }

    public void SetConnectedNode()
    {
        if (connectedTo)
        {
            connectedTo.meshRenderer.enabled = false;
            connectedTo.isActive = false;
            this.meshRenderer.enabled = false;
            this.isActive = false;
        }
    }

    public void ReleaseConnectedNode()
    {
        if (connectedTo)
        {
            connectedTo.meshRenderer.enabled = true;
            connectedTo.isActive = true;
            // Red marks a released end until the next trigger exit turns it yellow again.
            connectedTo.material.color = Color.red;
            connectedTo.isConnected = false;
            connectedTo.connectedTo = null;

            this.meshRenderer.enabled = true;
            this.isActive = true;
            this.isConnected = false;
            this.material.color = Color.red;
            this.connectedTo = null;
        }
    }

}
