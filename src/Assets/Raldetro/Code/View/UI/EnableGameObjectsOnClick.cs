/*
 * On click, activates one inspector list of objects and then deactivates another. OnClick is
 * virtual so a subclass can change what a click does.
 */
using UnityEngine;

namespace Raldetro.Code.View.UI
{
    public class EnableGameObjectsOnClick : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] ObjectsToActivate;

        [SerializeField]
        private GameObject[] ObjectsToDeactivate;

        public virtual void OnClick()
        {
            Debug.Log("Click");
            foreach (GameObject go in ObjectsToActivate)
            {
                go.SetActive(true);
            }

            // Deactivation runs second, so an object in both lists ends up inactive.
            foreach (GameObject go in ObjectsToDeactivate)
            {
                go.SetActive(false);
            }
        }

        void Start()
        {

        }

        void Update()
        {

        }
    }
}
