/*
 * List-item helpers that treat the current synthesis base item like a selected material: it shows
 * as selected and cannot be dragged.
 */
using GriffonData;
using Griffon.Models;

public class SynthesisListItem : DetailItemListItem {
  protected bool IsSelectedItem( PossessionItemInfo item ) {
    var ret = item.isMaterialSelect;
    if ( ItemInventoryModel.Get().SynthesisBaseItem == item ) {
      ret = true;
    }
    return ret;
  }

  protected bool IsDragAction( PossessionItemInfo item ) {
    if ( item.isMaterialSelect ) {
      return false;
    }
    
    // ベースItemはドラッグを無効
    if ( item != null && item == ItemInventoryModel.Get().SynthesisBaseItem ) {
      return false;
    }
    
    return true;
  }
}
