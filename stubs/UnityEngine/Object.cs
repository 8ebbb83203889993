// Stand-in for Unity's engine, written for this project: Object, GameObject, Component, Transform and
// MonoBehaviour with only the members that the game's scripts call (and AddComponent for host/).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool 已销毁;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject 副本 = 复制_方法(original);
            副本.name += "(Clone)";
            return 副本;
        }

        private static GameObject 复制_方法(GameObject 原件)
        {
            GameObject 副本 = new GameObject(原件.name);
            副本.SetActive(原件.activeSelf);
            副本.transform.本地位置 = 原件.transform.本地位置;
            副本.transform.rotation = 原件.transform.rotation;
            foreach (Component 组件 in 原件.组件组)
            {
                if (!(组件 is Transform))
                {
                    // Every instance field, including private and unserialized ones, is copied as
                    // it stands, so a reference to an object inside the original still points
                    // there. Unity copies only serialized fields and remaps such references onto
                    // the clone.
                    副本.添加组件_方法((Component)Activator.CreateInstance(组件.GetType()), 组件);
                }
            }
            foreach (Transform 子物体 in 原件.transform.子物体组)
            {
                复制_方法(子物体.gameObject).transform.SetParent(副本.transform);
            }
            return 副本;
        }

        // 对象在帧末才离开层级,见 引擎.帧末_方法
        public static void Destroy(GameObject obj)
        {
            if (!引擎.待销毁.Contains(obj)) 引擎.待销毁.Add(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.跨场景保留 = true;
        }

        // 已销毁的对象与 null 相等,如同 Unity
        public static bool operator ==(Object a, Object b)
        {
            if (a is null) return b is null || b.已销毁;
            if (b is null) return a.已销毁;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object 对象 && this == 对象;

        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        public string name;
        internal bool 跨场景保留;
        internal readonly List<Component> 组件组 = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)添加组件_方法(new Transform(), null);
            引擎.根物体.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        internal bool 层级激活 => activeSelf && (transform.父物体 == null || transform.父物体.gameObject.层级激活);

        /// <summary>
        /// No OnEnable or OnDisable runs here, unlike Unity's SetActive.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : class
        {
            foreach (Component 组件 in 组件组)
            {
                if (组件 is T 结果) return 结果;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new() => (T)添加组件_方法(new T(), null);

        // 原件不为空时复制它的字段(Instantiate),然后如场景加载一样调用 Awake
        internal Component 添加组件_方法(Component 组件, Component 原件)
        {
            组件.gameObject = this;
            组件组.Add(组件);
            for (Type 类型 = 组件.GetType(); 原件 != null && 类型 != typeof(Component); 类型 = 类型.BaseType)
            {
                foreach (FieldInfo 字段 in 类型.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    字段.SetValue(组件, 字段.GetValue(原件));
                }
            }
            // Awake runs here even on an inactive object, and during Instantiate it runs before
            // the children are attached. Unity waits until the object is active and the whole copy
            // is built.
            引擎.调用_方法(组件, "Awake");
            return 组件;
        }
    }

    public class Component : Object
    {
        internal bool 已启动;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public sealed class Transform : Component
    {
        internal Vector3 本地位置;
        internal Transform 父物体;
        internal readonly List<Transform> 子物体组 = new List<Transform>();

        public Quaternion rotation = new Quaternion(0, 0, 0, 1);

        public Vector3 position
        {
            // Parent rotation and scale are ignored here, unlike Unity's world position.
            get => 父物体 == null ? 本地位置 : 父物体.position + 本地位置;
            set => 本地位置 = 父物体 == null ? value : value - 父物体.position;
        }

        public int childCount => 子物体组.Count;

        public Transform GetChild(int index) => 子物体组[index];

        public int GetSiblingIndex() => 父物体 == null ? 引擎.根物体.IndexOf(gameObject) : 父物体.子物体组.IndexOf(this);

        // 保持世界位置,作为最后一个子物体
        public void SetParent(Transform parent)
        {
            Vector3 世界位置 = position;
            脱离_方法();
            父物体 = parent;
            if (parent == null) 引擎.根物体.Add(gameObject);
            else parent.子物体组.Add(this);
            position = 世界位置;
        }

        internal void 脱离_方法()
        {
            if (父物体 == null) 引擎.根物体.Remove(gameObject);
            else 父物体.子物体组.Remove(this);
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(string methodName)
        {
            MethodInfo 方法 = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            引擎.启动协程_方法(this, (System.Collections.IEnumerator)方法.Invoke(this, null));
        }
    }
}
