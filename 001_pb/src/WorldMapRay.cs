using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// World-map scene controller: lays the places the server sends around WorldMapManager.currCameraPos
/// under /Places, a drag moves the camera and refreshes the map round the new centre, and a tapped
/// place opens its target card.
/// </summary>
public class WorldMapRay : MonoBehaviour
{
	public static WorldMapRay instance;

	/// <summary>
	/// World units between two neighbouring map points.
	/// </summary>
	private const float cellSize = 4f;
	/// <summary>
	/// Camera offset from the point it looks at; a tapped place is looked at from nearer.
	/// </summary>
	private static readonly Vector3 cameraOffset = new Vector3(0, 30, -20);
	private static readonly Vector3 nearOffset = new Vector3(0, 10, -7);

	private Transform thisTF;
	private Camera mainCamera;
	private Transform tfMainCamera;
	private GameObject goMainCamera;
	private Transform placesTF;
	/// <summary>
	/// Keyed by the place object's name, "x_y" of its point.
	/// </summary>
	private Dictionary<string, pb.PlaceInfo> places = new Dictionary<string, pb.PlaceInfo>();

	private bool isPress = false;
	private float xPos;
	private float yPos;

	void Awake()
	{
		instance = this;
		thisTF = transform;
		GameObject hitBg = thisTF.Find("bg").gameObject;
		UIEventListener.Get(hitBg).onClick = click;
		UIEventListener.Get(hitBg).onPress = MyOnPress;
		Messenger.AddListener<byte[]>(PacketID.PACKET_WORLDMAP_REFRESH_REP, OnRefreshRep);
	}

	void Start()
	{
		mainCamera = Camera.main;
		tfMainCamera = mainCamera.transform;
		goMainCamera = mainCamera.gameObject;
		placesTF = thisTF.Find("/Places");
		CameraReset();
	}

	/// <summary>
	/// Puts the camera back over WorldMapManager.currCameraPos at its normal height and asks for
	/// the places round it; a target card moves that centre to its target.
	/// </summary>
	public void CameraReset()
	{
		tfMainCamera.position = PointToPosition(WorldMapManager.currCameraPos) + cameraOffset;
		RefreshReq();
	}

	void RefreshReq()
	{
		pb.PlaceRefreshReq req = new pb.PlaceRefreshReq();
		req.point = WorldMapManager.currCameraPos;
		NetService.SendPacket(PacketID.PACKET_WORLDMAP_REFRESH_REQ, req);
	}

	/// <summary>
	/// The places of the last refresh are replaced, not merged.
	/// </summary>
	void OnRefreshRep(byte[] bytes)
	{
		pb.PlaceRefreshRep rep = NetService.ProtoDeserialize<pb.PlaceRefreshRep>(bytes);
		if (!rep.isSuccess)
		{
			return;
		}
		int cnt = placesTF.childCount;
		for (int i = 0; i < cnt; i++)
		{
			Destroy(placesTF.GetChild(i).gameObject);
		}
		places.Clear();

		cnt = rep.placeInfo.Count;
		for (int i = 0; i < cnt; i++)
		{
			pb.PlaceInfo info = rep.placeInfo[i];
			string name = info.point.x + "_" + info.point.y;
			GameObject go = UIManager.AddModel(GetModelPath(info.type), placesTF);
			go.name = name;
			go.transform.position = PointToPosition(info.point);
			places[name] = info;
		}
	}

	string GetModelPath(pb.PlaceType type)
	{
		switch (type)
		{
			case pb.PlaceType.BASE_TYPE:
				return "WorldMap/Base";
			case pb.PlaceType.WORLDBOSS_TYPE:
				return "WorldMap/Boss";
			default:
				return "WorldMap/Resource";
		}
	}

	void click(GameObject go)
	{
		Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, 200, 1 << LayerType.LAYER_BUILD))
		{
			Transform hitTF = hit.collider.transform;
			// Only the laid places open a card; anything else on the layer is scenery.
			if (hitTF.parent != placesTF || !places.ContainsKey(hitTF.name))
			{
				return;
			}
			UISoundPlayer.PlayUiClickSound();
			iTween.MoveTo(goMainCamera, iTween.Hash("position", hitTF.position + nearOffset, "time", 1));
			WorldMapTargetInfoPanel.info = places[hitTF.name];
			WindowsManager.LoadWindow(WindowsManager.Windows.WorldMapTargetInfoPanel);
		}
	}

	void MyOnPress(GameObject go, bool _isPress)
	{
		isPress = _isPress;
		xPos = Input.mousePosition.x;
		yPos = Input.mousePosition.y;
		// On release the point under the camera becomes the new centre, refreshed only if it moved.
		if (!isPress)
		{
			pb.Point point = PositionToPoint(tfMainCamera.position - cameraOffset);
			if (!WorldMapManager.ComparePoint(point, WorldMapManager.currCameraPos))
			{
				WorldMapManager.currCameraPos = point;
				RefreshReq();
			}
		}
	}

	void Update()
	{
		if (isPress)
		{
			// Dragging right moves the camera left, 0.05 units per pixel.
			tfMainCamera.position += new Vector3(xPos - Input.mousePosition.x, 0, yPos - Input.mousePosition.y) * 0.05f;
			xPos = Input.mousePosition.x;
			yPos = Input.mousePosition.y;
		}
	}

	static Vector3 PointToPosition(pb.Point point)
	{
		return new Vector3(point.x * cellSize, 0, point.y * cellSize);
	}

	static pb.Point PositionToPoint(Vector3 position)
	{
		pb.Point point = new pb.Point();
		point.x = Mathf.RoundToInt(position.x / cellSize);
		point.y = Mathf.RoundToInt(position.z / cellSize);
		return point;
	}

	void OnDestroy()
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WORLDMAP_REFRESH_REP, OnRefreshRep);
		instance = null;
	}
}
