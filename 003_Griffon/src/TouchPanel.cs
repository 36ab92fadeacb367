/*
 * Base behaviour for touch-driven panels. It reads Unity's touch input and gates it by a per-panel
 * TouchEnable flag and a static layer shared by all panels, so only panels whose Layer equals
 * CurrentLayer respond. LockLayer freezes that layer until UnlockLayer is called. Start picks a
 * camera by name, falling back to Camera.main, and ScreenToWorld uses it to turn touch positions
 * into world positions. Subclasses override Update, UpdatePanel and relativeSize.
 */
using UnityEngine;

public class TouchPanel : GriffonBehaviour
{
    public enum TouchType
    {
        TouchNot = 0,
        TouchJust,
        Touched,
    }

    protected struct TouchInfo
    {
        public Vector2 pos;
        public Vector2 deltapos;
        public int fingerId;
        public TouchPhase phase;
    }

    /// <summary>
    /// While true, the CurrentLayer setter silently ignores assignments, for every panel at once.
    /// </summary>
    static bool m_LockLayer;

    static int m_CurrentLayer = 0;
    public static int CurrentLayer{ get{return m_CurrentLayer;} set{if (!m_LockLayer){m_CurrentLayer = value;}} }

    public int Layer;

    Camera m_Camera = null;
    public string m_CameraName;
    public bool TouchEnable = true;

    public static void LockLayer()
    {
        m_LockLayer = true;
    }

    public static void UnlockLayer()
    {
        m_LockLayer = false;
    }
    
    // Use this for initialization
    public virtual void Start ()
    {
        Camera[] cameras = Camera.allCameras;
        string strName = m_CameraName;

        // The loop does not break, so if several cameras share the name, the last one in
        // Camera.allCameras wins.
        for (int i = 0; i < cameras.Length; i++)
        {
            if (cameras[i].name == strName)
            {
                m_Camera = cameras[i];
            }
        }

        // Used when no camera has the configured name.
        if (null == m_Camera)
        {
            m_Camera = Camera.main;
        }
    }
    
    // Update is called once per frame
    public virtual void Update ()
    {
    }

    public virtual void UpdatePanel()
    {
    }

    public virtual Vector2 relativeSize
    {
        get
        {
            return new Vector2(1,1);
        }
    }

    public virtual bool IsTouch()
    {
        if (!TouchEnable)
        {
            return false;
        }

        // For example, a panel with Layer 2 while CurrentLayer is 0 reports no touch.
        if (Layer != CurrentLayer)
        {
            return false;
        }

        // Any finger anywhere on screen counts; the panel's area is not checked.
        int touchCount = Input.touchCount;
        if (touchCount > 0)
        {
            return true;
        }
        return false;
    }

    public virtual bool IsTouchJust()
    {
        if (!TouchEnable)
        {
            return false;
        }

        if (Layer != CurrentLayer)
        {
            return false;
        }

        if (Input.touchCount <= 0)
        {
            return false;
        }

        // Only the first touch is examined, so a second finger beginning while the first is held
        // is not reported.
        Touch touch = Input.GetTouch(0);
        if (touch.phase == TouchPhase.Began)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Unlike the parameterless overloads, this one and IsTouchJust(int) ignore TouchEnable.
    /// </summary>
    public virtual bool IsTouch(int fingerId)
    {
        if (Layer != CurrentLayer)
        {
            return false;
        }
        int touchCount = Input.touchCount;
        for (int i = 0; i < touchCount; i++)
        {
            if (Input.GetTouch(i).fingerId == fingerId)
            {
                return true;
            }
        }
        return false;
    }

    public virtual bool IsTouchJust(int fingerId)
    {
        if (Layer != CurrentLayer)
        {
            return false;
        }
        int touchCount = Input.touchCount;
        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.fingerId == fingerId)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    return true;
                }
                // The search stops at the matching finger whatever its phase.
                return false;
            }
        }
        return false;
    }

    protected TouchInfo GetTouch()
    {
        TouchInfo retTouch = new TouchInfo();

        // Needs at least one active touch; deltapos stays zero.
        Touch touch = Input.GetTouch(0);
        retTouch.pos = touch.position;
        retTouch.fingerId = touch.fingerId;
        retTouch.phase = touch.phase;

        return retTouch;
    }

    protected TouchInfo GetTouch(int fingerId)
    {
        TouchInfo retTouch = new TouchInfo();

        int touchCount = Input.touchCount;
        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);

            if (touch.fingerId == fingerId)
            {
                retTouch.pos = touch.position;
                retTouch.fingerId = touch.fingerId;
                retTouch.deltapos = touch.deltaPosition;
                retTouch.phase = touch.phase;
                return retTouch;
            }
        }

        // If no finger matches, the default struct is returned, with zero positions and fingerId
        // 0.
        return retTouch;
    }

    protected Vector3 ScreenToWorld(Vector3 pos)
    {
        // m_Camera is assigned in Start, so this needs Start to have run.
        return m_Camera.ScreenToWorldPoint(pos);
    }

    protected int GetTouchCount()
    {
        return Input.touchCount;
    }

    protected TouchInfo GetTouchInfo(int index)
    {
        TouchInfo retTouch = new TouchInfo();

        // index is a position in Input's touch list, not a fingerId; deltapos is not filled.
        Touch touch = Input.GetTouch(index);
        retTouch.pos = touch.position;
        retTouch.fingerId = touch.fingerId;
        retTouch.phase = touch.phase;

        return retTouch;
    }

    protected virtual Vector2 GetScreenTouchPos(Vector2 pos)
    {
        // The z of 0 is the distance from the camera, and only x and y of the result are kept.
        Vector3 pos2 = new Vector3(pos.x, pos.y, 0f);
        Vector3 world = ScreenToWorld(pos2);

        Vector2 vWorldPos = new Vector2(world.x, world.y);

        return vWorldPos;
    }
}
