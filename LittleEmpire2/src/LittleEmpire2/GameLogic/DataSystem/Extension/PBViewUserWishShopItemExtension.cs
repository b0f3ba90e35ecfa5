/*
 * Reads a wish shop entry whose wishItem array packs three ints in order: the item gid at index 0,
 * the count at 1 and the price at 2. The array must hold at least three entries.
 */
using view;

namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
	public static class PBViewUserWishShopItemExtension
	{
        public static int GetWishItemGid(this PBViewUserWishShopItem Item)
        {
            return Item.wishItem[0];
        }
        public static int GetWishItemCount(this PBViewUserWishShopItem Item)
        {
            return Item.wishItem[1];
        }
        public static int GetWishItemPrice(this PBViewUserWishShopItem Item)
        {
            return Item.wishItem[2];
        }
	}
}
