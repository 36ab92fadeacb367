using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;
using Game.Manager;
using AI.Path;

/// <summary>
/// Manager for managing AI pathfinding.<br/>
/// See also: <seealso cref="AI.Path.AISimplePath"/><br/>
/// </summary>
public class PathFindingManager : ManagerBase<PathFindingManager>
{
    #region Constants
    public const string                     SIMPLE_PATH_ROOT                            = "SimplePath";
    public const string                     SIMPLE_PATH_GRID                            = "PathGridWithObstacles";
    public const string                     SIMPLE_PATH_MANAGER                         = "PathManager";
    public const string                     STATIC_OBSTACLES                            = "StaticObstacles";
    private const string                    AI_PATH_DATA_POSTFIX                        = "aipath";
    private const string                    OBSTACLE_BOX_PREFAB                         = "Obstacle_Box_NoRenderer";
    #endregion // Constants

    
    #region Local_Vars
    private GameObject                      m_simplePathRoot                            = null;
    private GameObject                      m_simplePathManager                         = null;
    private PathManagerComponent            m_simplePathManagerComponent                = null;

    private GameObject                      m_pathGridObject                            = null;
    private PathGridComponent               m_pathGridComponent                         = null;
    private ObstacleGridComponent           m_obstacleGridComponent                     = null;

    private GameObject                      m_boxObstacle                               = null;

    private List<AIPathBase>                m_gameObjectAIPathComponents                = null;
    #endregion // Local_Vars
    
    
    #region Setup
    /// <summary>
    /// Minimal initialization without intanciating prefab of the scape plane.<br/>
    /// Make sure the scene has the path manager etc.
    /// </summary>
    public void InitializeManager()
    {
        // A second call is a no-op once every main var is set, which also keeps the agent list
        // from being replaced.
        if (IsInitialized())
        {
            return;
        }

        m_simplePathRoot = GameObject.Find(SIMPLE_PATH_ROOT);

        SetupComponentVars();

        // When the scene has no root, the list is still created so registration works, but
        // IsInitialized stays false and Activate does nothing.
        m_gameObjectAIPathComponents = new List<AIPathBase>(16);
    }

    /// <summary>
    /// Initialize the component local vars with the scene objects
    /// that every path component should have
    /// </summary>
    private void SetupComponentVars()
    {
        if (null == m_simplePathRoot)
            return;

        m_simplePathManager = Griffon.Utility.FindChild(m_simplePathRoot, SIMPLE_PATH_MANAGER);

        // FindChild is not null-checked here, so a root without a PathManager child makes
        // GetComponent run on null.
        m_simplePathManagerComponent = m_simplePathManager.GetComponent<PathManagerComponent>();
        if (null == m_simplePathManagerComponent)
            return;

        m_pathGridObject = Griffon.Utility.FindChild(m_simplePathRoot, SIMPLE_PATH_GRID);
        if (null == m_pathGridObject)
            return;

        m_pathGridComponent = m_pathGridObject.GetComponent<PathGridComponent>();

        // The obstacle grid is assumed to sit on the same object as the path grid; without it the
        // next line throws.
        m_obstacleGridComponent = m_pathGridObject.GetComponent<ObstacleGridComponent>();
        // Rasterizing starts off and is switched on by Activate, which the first agent
        // registration calls.
        m_obstacleGridComponent.m_rasterizeEveryFrame = false;
    }
    
    /// <summary>
    /// Initialization using prefab, generall case if scene does not have the path elements.<br/>
    /// If the Initialization was already done it destroys and recreates the pathfinding scene elements
    /// </summary>
    public void InitializeManagerUsingMainPrefab()
    {
        // If was already initialized (i.e. the scene has the path elements) just remove and recreate prefab
        if (IsInitialized())
        {
            // Destroy the path objects
            UnityEngine.Object.Destroy(m_simplePathManager.transform.parent.gameObject);

            // Make sure main vars are null
            InitMainVars();

            // Recreate the prefab
            m_simplePathRoot = InstantiateMainPrefab();
            SetupComponentVars();

            // Re-initialize all AIPath components
            foreach (AIPathBase aiPath in m_gameObjectAIPathComponents)
            {
                aiPath.Init();
            }            
        }
        else    // We assume the manager has not been initialized or if it is it doesn't have the scene objects
        {
            // Instantiate the prefab
            m_simplePathRoot = InstantiateMainPrefab();
            SetupComponentVars();

            // On this branch the agent list is replaced, so agents registered earlier are dropped
            // from it.
            m_gameObjectAIPathComponents = new List<AIPathBase>(16);
        }
    }

    public void FinalizeManager()
    {
        // The root reference is not cleared here, only the objects reached from it.
        InitMainVars();
        
        RemoveInstance();
    }

    /// <summary>
    /// Reset the main vars to null
    /// </summary>
    private void InitMainVars()
    {
        m_simplePathManager = null;
        m_simplePathManagerComponent = null;

        m_pathGridObject = null;
        m_pathGridComponent = null;
        m_obstacleGridComponent = null;
    }

    /// <summary>
    /// Indicates if the manager has been initialized and all main vars are set
    /// </summary>
    public bool IsInitialized()
    {
        // All five main references must be set; SetupComponentVars returns early at any missing
        // piece, leaving this false.
        return (null != m_simplePathManager && 
                null != m_simplePathManagerComponent &&
                null != m_pathGridObject &&
                null != m_pathGridComponent &&
                null != m_obstacleGridComponent);
    }

    /// <summary>
    /// Instantiate the main prefab for the pathfinding elements
    /// </summary>
    /// <returns>The prefab instance</returns>
    private static GameObject InstantiateMainPrefab()
    {
        GameObject newObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/system/SimplePath"));
        newObject.name = SIMPLE_PATH_ROOT;
        return newObject;
    }

    #endregion // Setup



    /// <summary>
    /// Setup the path finding elements with the data sent
    /// </summary>
    public void SetData(AISimplePathData data)
    {
        // Set the planner max nodes
        m_simplePathManagerComponent.m_maxNumberOfNodesPerPlanner = (int)(data.numRows * data.numColumns);

        // Set the path grid parameters
        m_pathGridObject.transform.position = new Vector3(data.positionX, data.positionY, data.positionZ);
        m_pathGridComponent.m_numberOfColumns = (int)data.numColumns;
        m_pathGridComponent.m_numberOfRows = (int)data.numRows;
        m_pathGridComponent.m_cellSize = data.cellSize;
        m_pathGridComponent.Refresh();

        // Set the static obstacles solidity
        m_obstacleGridComponent.SetStaticSolidity(data.staticSolidity);
    }


    #region AIPath Components Management
    public AIPathBase RegisterAIPathComponent(GameObject gameObj)
    {
        // AddSingleComponent is used so a repeated call for the same object reuses one path
        // component, while the list can still gain a duplicate entry.
        AISimplePath aiPath = Griffon.Utility.AddSingleComponent<AISimplePath>(gameObj);
        aiPath.Init();

        m_gameObjectAIPathComponents.Add(aiPath);
        
        // Any registration turns per-frame rasterizing on; unregistering the last agent never
        // turns it off.
        Activate(true);
        
        return aiPath;
    }

    /// <summary>
    /// Unregister the AIPath for path updating
    /// </summary>
    /// <param name="aiPath">The AIPath to unregister</param>
    public void UnregisterAIPathComponent(AIPathBase aiPath)
    {
        // Removing an agent that is not in the list does nothing.
        m_gameObjectAIPathComponents.Remove(aiPath);
    }
    #endregion // AIPath Components Management


    #region Obstacle Management
    /// <summary>
    /// Adds a box obstacle for path finding on the transform.<p/>
    /// The obstacle will take into account position, scale and rotation.<br/>
    /// The obstacle is defined by the box collider of the object.
    /// </summary>
    /// <param name="gameObjTransform">The transform</param>
    public void AddBoxObstacle(Transform gameObjTransform)
    {
        if (null == gameObjTransform)
            return;

        // Get the box if already linked
        Transform boxObstacleTransform = GetBoxObstacleTransform(gameObjTransform);

        // If null, create and attach a new one
        if (null == boxObstacleTransform)
        {
            boxObstacleTransform = AttachBoxObstacle(gameObjTransform);
        }

        // Make sure it is instantiated correctly
        if (null == boxObstacleTransform)
        {
            Logger.Error("Can't instantiate box obstacle");
            return;
        }

        // Box for rasterization is the object collider
        Collider objCollider = gameObjTransform.gameObject.GetComponent<Collider>();
        if (null == objCollider)
            return;
        if (objCollider is BoxCollider)
        {
            BoxCollider boxCollider = (BoxCollider)objCollider;
            // The box is placed and sized in the parent's local space from the collider's center
            // and size, so the parent's scale and rotation carry over to the obstacle.
            boxObstacleTransform.localPosition = boxCollider.center;
            boxObstacleTransform.localScale = boxCollider.size;
        }
        else
        {
            // Other collider types leave the box at its default local placement after linking, and
            // it stays attached.
            Logger.Warning(String.Format("PathFindingManager: Unsupported collider {0}", objCollider.ToString()));
        }
    }

    /// <summary>
    /// Find a box obstacle attached as child
    /// </summary>
    /// <param name="transform">The transform to look for box child</param>
    /// <returns>The box obstacle</returns>
    private Transform GetBoxObstacleTransform(Transform transform)
    {
        // The lookup matches only direct children by name, which is why the instance is renamed
        // after creation.
        return transform.Find(PathFindingManager.OBSTACLE_BOX_PREFAB);
    }

    /// <summary>
    /// Attach a new box obstacle to the game object transform
    /// </summary>
    /// <param name="gameObjTransform">The game object transform to attach the instantiated box</param>
    /// <returns>The new box obstacle created and linked to the object</returns>
    private Transform AttachBoxObstacle(Transform gameObjTransform)
    {
        // Load the prefab if null
        if (null == m_boxObstacle)
        {
            // The prefab is loaded once and cached; a failed load is retried on the next call.
            m_boxObstacle = (GameObject)Resources.Load(OBSTACLE_BOX_PREFAB, typeof(GameObject));
        }
        if (null == m_boxObstacle)
        {
            return null;
        }

        // Instantiate
        Vector3 cachePos = gameObjTransform.position;
        // The box is created at the object's position with no rotation; LinkObject then parents
        // it, and AddBoxObstacle overwrites its local position and scale.
        GameObject boxObject = (GameObject)UnityEngine.Object.Instantiate(m_boxObstacle, cachePos, Quaternion.identity);
        boxObject.name = OBSTACLE_BOX_PREFAB;

        Transform boxTransform = boxObject.transform;

        Griffon.Utility.LinkObject(gameObjTransform, boxTransform);

        return boxTransform;
    }
    #endregion // Obstacle Management


    #region Data_Access
    public PathManagerComponent GetSimplePathManagerComponent()
    {
        return m_simplePathManagerComponent;
    }
    #endregion // Data_Access

    #region Activation
    public void Activate(bool enable)
    {
        if (!IsInitialized())
            return;

        m_obstacleGridComponent.m_rasterizeEveryFrame = enable;
    }
    #endregion // Activation

    #region Internal_Classes
    [Serializable]
    public class AISimplePathData
    {
        private const string FILE_EXTENSION = ".bytes";

        public float positionX;
        public float positionY;
        public float positionZ;

        public uint numColumns;
        public uint numRows;

        public float cellSize;

        public bool[] staticSolidity;

        public AISimplePathData() { }

        public void Save(string folder, string sceneObjName)
        {
            BinaryFormatter bf = new BinaryFormatter();

            // The saved name is "<folder>/<sceneObjName>_aipath.bytes"; GetFullPath builds the
            // same "_aipath" suffix from a scene path, with or without ".bytes", so the two must
            // change together or saved files will not be found.
            string fullPath = String.Format("{0}/{1}_{2}{3}", folder, sceneObjName, AI_PATH_DATA_POSTFIX, FILE_EXTENSION);
            FileStream file = new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None);

            // If Serialize throws, Close is never reached and the file handle stays open until
            // collected.
            bf.Serialize(file, this);
            file.Close();
        }

        public static string GetFullPath(string scenePath, bool withExtension)
        {
            if (withExtension)
                return String.Format("{0}_{1}{2}", scenePath, PathFindingManager.AI_PATH_DATA_POSTFIX, FILE_EXTENSION);
            else
                return String.Format("{0}_{1}", scenePath, PathFindingManager.AI_PATH_DATA_POSTFIX);
        }

        public static AISimplePathData Load(TextAsset textAsset)
        {
            Stream stream = new MemoryStream(textAsset.bytes);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new AISimplePathDataBinder();

            // A MemoryStream built from a byte array already starts at position zero; the seek
            // only makes the start explicit.
            stream.Seek(0, SeekOrigin.Begin);
            AISimplePathData data = (AISimplePathData)bf.Deserialize(stream);
            return data;
        }

        /// <summary>
        /// Restricts deserialization to the path data type only
        /// </summary>
        private sealed class AISimplePathDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the exact full name of AISimplePathData binds, whatever the assembly name;
                // any other type in the stream, nested types included, throws, so a type added as
                // a field of the data would make loading fail until it is allowed here.
                if (typeName == typeof(AISimplePathData).FullName)
                    return typeof(AISimplePathData);

                throw new SerializationException(String.Format("Unexpected type in path data: {0}", typeName));
            }
        }
    }
    #endregion // Internal_Classes

}
