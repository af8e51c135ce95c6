/*
 * Steers a NavigationAgentComponent toward the first queued point of a
 * TargetMain_CameraRayToPosition under the parent, or toward m_chaseObject when that queue is
 * empty. An accepted request clears m_bNavRequestCompleted, and the success or failure callback
 * sets it again. With path tracking on, the flag stays set, so the request is sent again every
 * frame.
 */
using UnityEngine;

[RequireComponent(typeof(NavigationAgentComponent))]

public class SteerTargetControl : MonoBehaviour
{
	public float m_replanInterval = 0.5f;
	public GameObject m_chaseObject;
	
	private NavigationAgentComponent m_navigationAgent;
	private bool m_bNavRequestCompleted;

	private int lastIndex = -1;
	private TargetMain_CameraRayToPosition target;


	void Awake() 
	{
		m_bNavRequestCompleted = true;
		m_navigationAgent = GetComponent(typeof(NavigationAgentComponent)) as NavigationAgentComponent;

		target = transform.parent.GetComponentInChildren<TargetMain_CameraRayToPosition> ();
		lastIndex = -1;
	}

	void Update()
	{
		if (m_bNavRequestCompleted) {
			if(target.tempPathPoints != null && target.tempPathPoints.Length > 0)
			{
				if(m_navigationAgent.MoveToPosition(target.tempPathPoints[0], m_replanInterval))
				{
					if(!target.b_UsePathTracking)//用於非pathTracking的目標
					{
						m_bNavRequestCompleted = false;
						return;
					}
				}

				// Points within 1 unit are removed, so the next Update targets the following
				// point.
				if(target.b_UsePathTracking && Vector3.Distance(transform.position, target.tempPathPoints[0]) < 1f)
					target.RemoveTempPathPoint(0);
			}
			else//一開始設定的路徑點(或是自然搜尋)
			{
				if(m_navigationAgent.MoveToGameObject(m_chaseObject, m_replanInterval))
				{
					m_bNavRequestCompleted = false;
				}
			}
		}
	}
	void OnNavigationRequestSucceeded() 
	{
		m_bNavRequestCompleted = true;
	}
	void OnNavigationRequestFailed() 
	{
		m_bNavRequestCompleted = true;
	}
}
