/*
 * Adds a goods item. It is the edit window with an empty item, its category preselected, sent with
 * Bt31ClientSDK_AddMaterial; the result comes back through the same event as an edit.
 */
using System;
using DataEntity;

namespace CarParking
{
    public class frmAddMaterial : frmEditMaterials
    {
        /// <summary>
        /// Category of the goods list that opened the window; -1 preselects none.
        /// </summary>
        public int m_categoryIndex = -1;

        public frmAddMaterial()
        {
            Text = "添加物品";
        }

        protected override void OnLoad(EventArgs e)
        {
            material = new Materials();
            material.MaxNum = -1;
            material.MinNum = -1;
            material.CategoryMask = m_categoryIndex >= 0 ? 1u << m_categoryIndex : 0;
            base.OnLoad(e);
        }

        protected override int SendMaterial(Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m)
        {
            return Bt31ClientSDK.Bt31ClientSDK_AddMaterial(m);
        }
    }
}
