// Stand-in for Unity's Transform and RectTransform: parent chain, local/world position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		[SerializeField] Vector3 m_LocalPosition;
		[SerializeField] Quaternion m_LocalRotation = Quaternion.identity;
		[SerializeField] Vector3 m_LocalScale = Vector3.one;
		Transform _parent;
		internal List<Transform> _children = new List<Transform>();

		public Transform parent => _parent;
		public int childCount => _children.Count;
		public Transform GetChild(int index) => _children[index];

		public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
		public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

		public Vector3 position
		{
			get => _parent == null ? m_LocalPosition : _parent.TransformPoint(m_LocalPosition);
			set => m_LocalPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => _parent == null ? m_LocalRotation : _parent.rotation * m_LocalRotation;
			set => m_LocalRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = m_LocalRotation * Vector3.Scale(m_LocalScale, point) + m_LocalPosition;
			return _parent == null ? p : _parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			if (_parent != null) point = _parent.InverseTransformPoint(point);
			return Divide(Quaternion.Inverse(m_LocalRotation) * (point - m_LocalPosition), m_LocalScale);
		}

		static Vector3 Divide(Vector3 a, Vector3 b) =>
			new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

		public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
		{
			this.position = position;
			this.rotation = rotation;
		}

		// Only worldPositionStays = false is modelled: the local position, rotation and scale are kept.
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			SetParentRaw(parent);
			gameObject.Refresh();
		}

		internal void SetParentRaw(Transform parent)
		{
			_parent?._children.RemoveAll(c => ReferenceEquals(c, this));
			_parent = parent;
			parent?._children.Add(this);
		}

		// Replaces `old` as the GameObject's transform (Transform -> RectTransform), keeping its place in the tree.
		internal void TakeOver(Transform old)
		{
			m_LocalPosition = old.m_LocalPosition;
			m_LocalRotation = old.m_LocalRotation;
			m_LocalScale = old.m_LocalScale;
			_parent = old._parent;
			if (_parent != null) _parent._children[_parent._children.FindIndex(c => ReferenceEquals(c, old))] = this;
			_children = old._children;
			foreach (Transform child in _children) child._parent = this;
			old._children = new List<Transform>();
			old._parent = null;
			gameObject._components.RemoveAll(c => ReferenceEquals(c, old));
			old._destroyed = old._destroying = true;
		}
	}

	public sealed class RectTransform : Transform
	{
		[SerializeField] Vector2 m_SizeDelta;

		public Vector2 anchoredPosition
		{
			get => localPosition;
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}

		public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
		/// <summary>
		/// The pivot is fixed at the centre and anchors are not modelled, so size always equals
		/// sizeDelta; in Unity the rect also grows with the parent when anchors are apart and
		/// shifts with the pivot.
		/// </summary>
		public Rect rect => new Rect(-m_SizeDelta.x / 2, -m_SizeDelta.y / 2, m_SizeDelta.x, m_SizeDelta.y);
	}
}
