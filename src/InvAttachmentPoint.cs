/*
 * Keeps at most one instance of a prefab as a child of this transform and replaces it whenever
 * Attach receives a different prefab.
 */
using UnityEngine;

/// <summary>
/// Attachment point, such as a hand holding a weapon for example.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
    public InvBaseItem.Slot slot;

    GameObject mPrefab;
    GameObject mChild;

    public GameObject Attach (GameObject prefab)
    {
        // The same prefab returns the existing child, while null destroys the current child
        // without spawning another.
        if (mPrefab != prefab)
        {
            mPrefab = prefab;

            if (mChild != null) Destroy(mChild);

            if (mPrefab != null)
            {
                Transform ts = transform;
                mChild = Instantiate(mPrefab, ts.position, ts.rotation) as GameObject;
                Transform t = mChild.transform;
                t.parent = ts;
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
                t.localScale = Vector3.one;
            }
        }
        return mChild;
    }
}
