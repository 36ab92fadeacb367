/*
 * Reuses MOB_206030005 unchanged: it appears with SLOT_05 and never splits on damage.
 */
using UnityEngine;
using GriffonData;


public class MOB_206030055 : MOB_206030005
{

}
