// Stands in for SimplePath's NavigationAgentComponent: a request moves the agent's transform toward the
// target along a straight path, speed units per second on the ground plane (the agent keeps its
// height), a chased object being followed where it goes. On arrival it sends
// "OnNavigationRequestSucceeded" upwards; a request that cannot be served (no target, or the chased
// object gone) sends "OnNavigationRequestFailed".
using UnityEngine;

public class NavigationAgentComponent : MonoBehaviour
{
	public float speed = 5f;

	bool moving;
	Vector3 target;
	GameObject chased;

	public bool MoveToPosition(Vector3 targetPosition, float replanInterval)
	{
		target = targetPosition;
		chased = null;
		moving = true;
		return true;
	}

	public bool MoveToGameObject(GameObject gameObject, float replanInterval)
	{
		moving = gameObject;
		chased = gameObject;
		if (!moving)
			SendMessageUpwards("OnNavigationRequestFailed", null, SendMessageOptions.DontRequireReceiver);
		return moving;
	}

	void Update()
	{
		if (!moving)
			return;
		if (!ReferenceEquals(chased, null))
		{
			if (!chased)
			{
				moving = false;
				SendMessageUpwards("OnNavigationRequestFailed", null, SendMessageOptions.DontRequireReceiver);
				return;
			}
			target = chased.transform.position;
		}
		Vector3 goal = new Vector3(target.x, transform.position.y, target.z);
		transform.position = Vector3.MoveTowards(transform.position, goal, speed * Time.deltaTime);
		if (transform.position == goal)
		{
			moving = false;
			SendMessageUpwards("OnNavigationRequestSucceeded", null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
