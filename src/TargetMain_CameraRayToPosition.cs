using UnityEngine;
using System.Collections;

public class TargetMain_CameraRayToPosition : MonoBehaviour {

	void Awake () {

	}
	
	// Use this for initialization
	void Start () {		
		// Looks for the main UI camera first and falls back to the rewards-level camera; if
		// neither exists rayCamera stays null and the first press in Update will throw.
		if(GameObject.Find("UI_Root/Camera_UI"))
			rayCamera = GameObject.Find("UI_Root/Camera_UI").GetComponent<Camera>();
		else if(GameObject.Find("UI_Root_RewardsLevel/Camera_UI"))
			rayCamera = GameObject.Find("UI_Root_RewardsLevel/Camera_UI").GetComponent<Camera>();
		
		if(GetComponent<LineRenderer>())
		{
			lineRenderer = GetComponent<LineRenderer>();
			// The line gets its own additive particle material at start, so any material set on
			// the LineRenderer in the scene is replaced.
			lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
			lineRenderer.SetVertexCount(0);
		}	
	}
	
	// Update is called once per frame
	void Update () {
		// The line is rebuilt from tempPathPoints every frame, so changes made through
		// RemoveTempPathPoint show up on the next frame.
		if(tempPathPoints!=null && tempPathPoints.Length>0)
		{
			for (int i=0;i<tempPathPoints.Length;i++)
			{
				if(lineRenderer)
				{
					// The vertex count grows one step before each point is set, so after the loop
					// it equals the number of path points.
					lineRenderer.SetVertexCount(i+1);
					lineRenderer.SetPosition(i, tempPathPoints[i] + Vector3.up);
				}
			}	
			
			// The markers and line are drawn one unit above the tile centres so they sit over the
			// ground.
			if(plane_start) plane_start.transform.position = tempPathPoints[0] + Vector3.up;
			if(plane_end) plane_end.transform.position = tempPathPoints[tempPathPoints.Length-1] + Vector3.up;
		}
		else
		{
			// With no path, the start and end markers are parked 100 units up instead of being
			// hidden.
			if(plane_start) plane_start.transform.position = Vector3.up * 100;
			if(plane_end) plane_end.transform.position = Vector3.up * 100;
		}

		// A release ends a press that started on a prop, wherever it lands.
		if(Input.GetMouseButtonUp(0))
		{
			on_props_Pressed = false;
		}

		// In a normal level, input is ignored until the camera is zoomed in; other levels take
		// input at any zoom.
		if(!GamePlaySingletonData.b_cameraZoomIn && GamePlaySingletonData.b_normalLevel) return;
		
		// A press over an NGUI widget is left to the UI and never starts or extends a path.
		if(UICamera.hoveredObject)
		{
			return;
		}
		if(Input.GetMouseButtonDown(0))
		{	

			// The ray only hits layers 8 and 19 and reaches at most 300 units.
			LayerMask mask = (1 << 19) | (1 << 8);							
			
			RaycastHit hit;
			
			Ray ray = rayCamera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, 300, mask))
			{				
				// A press that starts on a CameraBlock or Bomb blocks path drawing until release,
				// so a drag from a prop never lays tiles.
				if(hit.collider.gameObject.tag == "CameraBlock" ||hit.collider.gameObject.tag == "Bomb")
				{
					on_props_Pressed = true;
					return; 
				}				
				
				if(b_UsePathTracking && hit.collider.gameObject.tag == "Ground")
				{
					// A new press on ground throws away the old path and starts a fresh one at the
					// pressed tile.
					tempPathPointList = new ArrayList();
					SetTempPathPoint(hit.transform.position);
				}				
			}
		}		
		if(Input.GetMouseButton(0))
		{
			if(on_props_Pressed)
			{
				return;
			}
			LayerMask mask = (1 << 19) | (1 << 8);
			RaycastHit hit;			
			Ray ray = rayCamera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, 300, mask))
			{				
				// A tile is added only when the drag enters a tile other than the last one, so
				// holding on a tile never repeats it; going back to an earlier tile does add it
				// again. The pressed tile itself was added by the press.
				if(hit.collider.gameObject.tag == "Ground" && lastGroundPanel != hit.transform)
				{
					Debug.DrawLine(ray.origin, hit.point, Color.yellow);		
					
					// This object follows the dragged tile whether or not path tracking is on.
					transform.position = hit.transform.position;
					lastGroundPanel = hit.transform;
					if(b_UsePathTracking && !Input.GetMouseButtonDown(0))
					{
						SetTempPathPoint(hit.transform.position);
					}
				}
			}
		}
	}

	public bool b_UsePathTracking;
	
	private UnityEngine.Camera rayCamera;

	Vector3  newHit;
	float deltatime = 0.01f;
	float timer;
	bool inPinching;	
	bool b_setStartEnd = true;
	
	public Vector3[] tempPathPoints;
	ArrayList tempPathPointList = new ArrayList();
	
	Transform lastGroundPanel;
	
	LineRenderer lineRenderer;
	Color[] color ;
	
	[HideInInspector]public GameObject plane_start,plane_end;
	
	/// <summary>
	/// Removes one point and rebuilds the array; this throws if the index is out of range.
	/// </summary>
	public void RemoveTempPathPoint(int index){
		tempPathPointList.RemoveAt(index);
		tempPathPoints = new Vector3[ tempPathPointList.Count];
		tempPathPointList.CopyTo(tempPathPoints);
	}
	/// <summary>
	/// Each added point rebuilds the whole array, so the cost grows with the path length.
	/// </summary>
	void SetTempPathPoint(Vector3 pos){
		tempPathPointList.Add(pos);
		tempPathPoints = new Vector3[ tempPathPointList.Count];
		tempPathPointList.CopyTo(tempPathPoints);
	}

	bool on_props_Pressed;
};
