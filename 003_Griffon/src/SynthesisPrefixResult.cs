/*
 * Result window for prefix synthesis. SetupResult shows the item and a success or failure message
 * naming the target prefix, and colours the slot that received it. Closing sets
 * RequestProductionFinish on the inventory model.
 */
using Griffon.Models;
using UnityEngine;
using GriffonData;

public class SynthesisPrefixResult : WindowBase {
  public ItemBasic m_baseItem;
  public UILabel m_exTextLabel;
  public Color m_defaultPrefixLabelColor;
  public Color m_addPrefixLabelColor;
  public UISynthesisResultPrefixSlot[] prefixSlotList;

  private StringData STR_RESULT_SUCCESS = new StringData( 50, 110 );
  private StringData STR_RESULT_FAILURE = new StringData( 50, 111 );

  private void Awake() {
  }

  public override void Open() {
    base.Open();
  }

  public override void Close() {
    base.Close();
    ItemInventoryModel.Get().RequestProductionFinish = true;
  }

  public void SetupResult( Synthesis.PrefixResultInfo result ) {
    m_baseItem.SetItem( result.item );

    if ( m_exTextLabel != null ) {
      if ( result.success != Synthesis.ResultSuccess.Failure ) {
        // On success the name comes from the param at the granted level. If no param exists for
        // that level, the prefix's default param is used instead.
        PrefixParam param = PrefixTableHelper.GetParam( result.target_prefix, result.result_prefix_lv );
        if ( param == null ) {
          param = PrefixTableHelper.GetParam( result.target_prefix );
        }
        m_exTextLabel.text = string.Format( StringTableHelper.GetStringData( STR_RESULT_SUCCESS ), param.name, result.result_prefix_lv );
      }
      else {
        PrefixParam param = PrefixTableHelper.GetParam( result.target_prefix );
        m_exTextLabel.text = string.Format( StringTableHelper.GetStringData( STR_RESULT_FAILURE ), param.name );
      }
    }

    for ( int i = 0; i < prefixSlotList.Length; ++i ){
      // A negative result_prefix_slot highlights nothing; for example, -1 leaves every slot name
      // in the default colour.
      if ( 0 <= result.result_prefix_slot && prefixSlotList[i].Slot == result.result_prefix_slot ) {
        prefixSlotList[i].SetNameColor( m_addPrefixLabelColor );
      }
      else {
        prefixSlotList[i].SetNameColor( m_defaultPrefixLabelColor );
      }
    }
  }

  private void SetExText( string text ) {
    if ( m_exTextLabel == null ) {
      return;
    }

    m_exTextLabel.text = text;
  }
}
