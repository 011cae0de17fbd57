/*
 * Marks what a map grid cell holds. Values count from 0 in the declared order, starting with Walk.
 */
using ElteZo;
using ElteZo.View;

public enum MapGridState
{
    Walk,   //可移动区域,空地
    Block,  //掩码，岩石
    Decorate,  //装饰物，树木，花草
    TipTable,  //序号桌
    Cut1,
    Cut2,
    Cut3,
    Cut4,
    Cut5,
    Cut6,
    Wash1,
    Wash2,
    Wash3,
    Wash4,
    Wash5,
    Wash6,

    Debug,
}
