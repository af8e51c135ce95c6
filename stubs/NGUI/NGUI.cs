// Stand-in for the NGUI user-interface library: widgets keep the state the scripts set (text, sprite,
// colour, alpha, values); tweens move to their end value over their duration; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class RealTime : MonoBehaviour
{
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public class EventDelegate
{
	public delegate void Callback();
	public Callback callback;
	public EventDelegate(Callback call) { callback = call; }
	public static void Execute(List<EventDelegate> list)
	{
		// Each callback is called straight from a copy of the list. NGUI's EventDelegate also
		// handles parameters and one-shot delegates, which this stub lacks.
		if (list != null) foreach (EventDelegate d in list.ToArray()) d.callback();
	}
}

public abstract class UIRect : MonoBehaviour
{
	protected float mAlpha = 1;
	public virtual float alpha { get { return mAlpha; } set { mAlpha = value; } }
}

public class UIWidget : UIRect
{
	Color mColor = Color.white;
	public int depth;
	public Color color { get { return mColor; } set { mColor = value; mAlpha = value.a; } }
	public override float alpha { get { return mColor.a; } set { mColor.a = value; mAlpha = value; } }
}

public class UIBasicSprite : UIWidget
{
	public float fillAmount = 1;
}

public class UISprite : UIBasicSprite
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UIPanel : UIRect
{
	public int depth;
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}

public class UICamera : MonoBehaviour
{
	// The object under the pointer; the start sets it to the button it presses.
	public static GameObject hoveredObject;
}

public class UIWidgetContainer : MonoBehaviour { }
public class UIButtonColor : UIWidgetContainer { }
public class UIButton : UIButtonColor { }

public class UIToggle : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue;
	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue;
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}
public class UISlider : UIProgressBar { }
public class UIScrollBar : UISlider { }
public class UIScrollView : MonoBehaviour { }

public class UIGrid : UIWidgetContainer
{
	/// <summary>
	/// Only cellHeight is used, and children always stack in one column in their transform order.
	/// NGUI's UIGrid also has cellWidth, an arrangement setting and sorting.
	/// </summary>
	public float cellHeight = 200;
	// Lays the active children out in one column.
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in transform)
			if (t.gameObject.activeSelf) t.localPosition = new Vector3(0, -cellHeight * i++, 0);
	}
}

public class UIInput : MonoBehaviour
{
	/// <summary>
	/// This is a plain field here, so assigning it runs no onChange and updates no label. NGUI's
	/// UIInput has a value property whose setter does both.
	/// </summary>
	public string value = "";
}

public class UIPlaySound : MonoBehaviour
{
	public int played;
	/// <summary>
	/// It counts calls and plays nothing, while NGUI's UIPlaySound plays its audio clip.
	/// </summary>
	public void Play() { played++; }
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public VoidDelegate onClick;
	public BoolDelegate onPress;
	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public class UIDragDropContainer : MonoBehaviour { }

public class UIDragDropItem : MonoBehaviour
{
	public bool cloneOnDrag;
	// What a drag that ends over the surface does: the item's own release handling. A disabled item
	// does not drag; with cloneOnDrag a copy beside it is dragged and the item stays.
	public void DropOn(GameObject surface)
	{
		if (!enabled) return;
		UIDragDropItem dragged = this;
		if (cloneOnDrag)
		{
			dragged = Instantiate(gameObject).GetComponent<UIDragDropItem>();
			dragged.transform.SetParent(transform.parent, false);
		}
		dragged.OnDragDropRelease(surface);
	}
	// A drop on a container moves the item into it; elsewhere the item stays where it was. A dragged
	// copy is destroyed.
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		if (cloneOnDrag) { Destroy(gameObject); return; }
		UIDragDropContainer container = surface != null ? surface.GetComponentInParent<UIDragDropContainer>() : null;
		if (container != null) transform.parent = container.transform;
		UIGrid grid = transform.parent != null ? transform.parent.GetComponent<UIGrid>() : null;
		if (grid != null) grid.Reposition();
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float delay, duration = 1;
	public bool ignoreTimeScale = true;
	float mFactor, mAmountPerDelta = 1000, mStartTime;
	bool mStarted;

	float amountPerDelta
	{
		get
		{
			float a = duration > 0 ? 1 / duration : 1000;
			return mAmountPerDelta < 0 ? -a : a;
		}
	}

	void Update()
	{
		float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
		float time = ignoreTimeScale ? RealTime.time : Time.time;
		if (!mStarted) { mStarted = true; mStartTime = time + delay; }
		if (time < mStartTime) return;
		mFactor += amountPerDelta * delta;
		// Played once: at its end the tween stops.
		if (mFactor > 1 || mFactor < 0)
		{
			mFactor = Mathf.Clamp01(mFactor);
			OnUpdate(mFactor, true);
			enabled = false;
		}
		else OnUpdate(mFactor, false);
	}

	public void Play() { Play(true); }
	public void Play(bool forward)
	{
		mAmountPerDelta = forward ? 1 : -1;
		enabled = true;
		Update();
	}
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mAmountPerDelta < 0 ? 1 : 0;
		OnUpdate(mFactor, false);
	}
	protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;
	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIRect rect = GetComponent<UIRect>();
		if (rect != null) rect.alpha = Mathf.Lerp(from, to, factor);
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;
	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.color = Color.Lerp(from, to, factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}
