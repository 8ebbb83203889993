// Stand-in for Unity's engine, written for this project: the uGUI components and UnityEvent with the
// members that the game's scripts call.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Toggle : MonoBehaviour
    {
        private bool 开启;
        private ToggleGroup 组;

        public ToggleGroup group
        {
            get => 组;
            set
            {
                // Unity removes the toggle from its previous group, but here the old group keeps
                // it in its list, and no onValueChanged event is raised.
                组 = value;
                value?.开关组.Add(this);
            }
        }

        // 打开时关闭同组的其他开关
        public bool isOn
        {
            get => 开启;
            set
            {
                开启 = value;
                if (!value || 组 == null) return;
                foreach (Toggle 其他 in 组.开关组)
                {
                    if (其他 != this) 其他.开启 = false;
                }
            }
        }
    }

    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> 开关组 = new List<Toggle>();
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class GridLayoutGroup : MonoBehaviour
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction 监听;

        public void AddListener(UnityAction call) => 监听 += call;

        public void Invoke() => 监听?.Invoke();
    }
}
