/*
 * Plain holder of lists used in mesh combining: combine instances, materials, bones, bone weights,
 * bind poses and textures, plus material names, objects to destroy and a string-keyed bone index
 * dictionary. It has no behaviour; every field is public and starts empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReplaceList
{
	public List<CombineInstance> combineInstances = new List<CombineInstance>();
	public List<Material> materials = new List<Material>();
	public List<Transform> bones = new List<Transform>();
	public List<BoneWeight> boneWeights = new List<BoneWeight>();
	public List<Matrix4x4> bindPoses = new List<Matrix4x4>();
	public List<Texture2D> textures = new List<Texture2D>();

	/// <remarks>
	/// 合成された各メッシュごとにインデックスが格納されたリスト．
	/// MEMO::：スキンメッシュレンダラーが1つだと仮定して作られている．
	/// </remarks>
	public List<int> meshIndex = new List<int>();
	public List<string> materialNames = new List<string>();
	public List<GameObject> DestroyGameObject = new List<GameObject>();

	public Dictionary<string, int> boneDic = new Dictionary<string, int>();

	// constractor
	public ReplaceList()
	{
	}
}
