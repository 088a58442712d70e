using UnityEngine;

namespace b
{
    /// <summary>
    /// Ship-count bar over one actor. Hidden until Show, so every bar of a battle appears at once;
    /// with a target it follows that ship on screen the way BuildBar follows a building.
    /// </summary>
    public class ShipBar : MonoBehaviour
    {
        private Transform targetTF;
        private UILabel labCount;
        private Camera nguiCamera;
        private Camera mainCamera;

        void Awake()
        {
            mainCamera = Camera.main;
            nguiCamera = UICamera.currentCamera;
            if (null == nguiCamera)
            {
                nguiCamera = UIManager.rootTransForm.Find("Camera").GetComponent<Camera>();
            }
            labCount = transform.Find("Label").GetComponent<UILabel>();
            gameObject.SetActive(false);
        }

        public void init(Actor actor, Transform tf, int count)
        {
            targetTF = tf;
            SetCount(count);
        }

        public void SetCount(int count)
        {
            labCount.text = count.ToString();
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }

        void Update()
        {
            if (null == targetTF || null == mainCamera)
            {
                return;
            }
            Vector3 screenPoint = mainCamera.WorldToScreenPoint(targetTF.position);
            screenPoint.z = 0;
            transform.position = nguiCamera.ScreenToWorldPoint(screenPoint);
        }
    }
}
