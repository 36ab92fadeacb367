using UnityEngine;

/// <summary>
/// All in oneモデルとマルチ後方とプレーヤー用モーションパターンを使用する
/// </summary>
public class AllInOneCharacter : CharacterBase {

	protected int modelType { get; set; }
	protected int modelCategory { get; set; }
	protected int modelVariation { get; set; }

	//Sample:AllInOneCharacter (1001001001)
	public AllInOneCharacter(int _modelID){
		// Splits the ID from the low digits up: 3 for variation, 4 for category, the rest for type.
		// 1001001001 gives variation 1, category 1001, type 100, matching the sample below.
		int tmpID = _modelID;
		this.modelVariation = tmpID%1000;
		tmpID /= 1000;
		this.modelCategory = tmpID%10000;
		tmpID /= 10000;
		// All remaining digits form the type.
		this.modelType = tmpID;
	}
	
	//Sample:AllInOneCharacter( 100,1001,01 )
	public AllInOneCharacter(int _type,int _category,int _variation){
		this.modelType = _type;
		this.modelCategory = _category;
		this.modelVariation = _variation;
	}
	
	protected override ModelBase CreateCharacterModel (){
		return new AllInOneModel( this.modelType, this.modelCategory, this.modelVariation );
	}
	
	protected override ActionBase CreateCharacterAction (){
		return new AllInOneAction( this.modelType, this.modelCategory, this.modelVariation );
	}
	
	public override GameObject MakeCharacter (){
		GameObject root = base.MakeCharacter ();
		
		if (root == null) {
			return null;
		}
		
		root.AddComponent< MotionController >();
		// The motion loader is set before the action loads, using the same three values as the
		// model.
		SetMotionLoader( root, ( uint )modelType, ( uint )modelCategory, ( uint )modelVariation );

		//アクションロード
		m_action = CreateCharacterAction();
		// The action must be attached before LoadAction, since the loaded files go to the attached
		// controller.
		AttachAction( root );
		m_action.LoadAction();
		
		return root;
	}
	
	/// <summary>
	/// Left empty so no battle components are added to all-in-one parts.
	/// </summary>
	protected override void SetupBattleObjectComponent(GameObject battleObject){
		//AllInOneの為、何もしない
    }
}
