/*
 * Shows a found user's name and address: UpdateFindUser writes them into the UILabel components on
 * the Name and Location objects.
 */
using UnityEngine;

public class FindUserFrameWrapper : MonoBehaviour
{
    public GameObject Title;
    public GameObject Name;
    public GameObject Location;

    #region Internal function

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    private void UpdateFindUser(view.PBViewUserSimple FindUser)
    {
        UILabel tmpLable = Title.GetComponent<UILabel>();
        tmpLable = Name.GetComponent<UILabel>();
        tmpLable.text = FindUser.name;
        tmpLable = Location.GetComponent<UILabel>();
        tmpLable.text = FindUser.address;
    }
    #endregion
}
