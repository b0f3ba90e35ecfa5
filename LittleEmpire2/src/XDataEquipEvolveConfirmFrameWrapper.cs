/*
 * Holds two matching widget sets for an equipment evolve confirmation, one plain and one with the
 * After suffix. Each set has an icon, two backgrounds, a decoration, a name, a star parent, and an
 * attribute grid and item. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipEvolveConfirmFrameWrapper : MonoBehaviour
{
		public UISprite Icon;
		public UISprite IconBackGound;
		public UISprite IconBackGoundTex;
		public UISprite IconDecoration;
		public UILabel EquipName;
		public Transform StarParent;
		public UIGrid AttGrid;
		public GameObject AttItem;

		public GameObject Star;

		public UISprite IconAfter;
		public UISprite IconBackGoundAfter;
		public UISprite IconBackGoundTexAfter;
		public UISprite IconDecorationAfter;
		public UILabel EquipNameAfter;
		public Transform StarParentAfter;
		public UIGrid AttGridAfter;
		public GameObject AttItemAfter;
		void Awake()
		{
				CodeUpdateManager.Instance.bind(GetType().Name, gameObject);

		}

		void Start()
		{
		}
}
