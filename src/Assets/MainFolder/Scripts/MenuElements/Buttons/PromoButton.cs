/*
 * Shows or hides a promo sprite depending on whether live variables named "Promo." plus a shop
 * entry name exist. While the stage is active, it rechecks once on entry and again on every
 * live-variable update. With the default tag, the sprite shows if any matching, available shop
 * entry has a promo variable. With any other tag, only the single entry named by ShopEntryName is
 * checked.
 */
using Mando;
using UnityEngine;
using System.Collections.Generic;
public class PromoButton : MenuStageComponent
{
  [SerializeField] private UISprite _promoSpriteShop;
  [SerializeField] private string _shopTag = "AppearsInShopMenu";

  [SerializeField] private string _shopEntryName = string.Empty;
  private List<ShopEntry> _availableShopEntries = new List<ShopEntry>();

  public string ShopEntryName
  {
    get { return _shopEntryName; }
    // The setter only takes effect while the name is empty, so the first non-empty value assigned
    // stays.
    set
    {
      if (_shopEntryName == string.Empty)
      {
        _shopEntryName = value;
      }
    }
  }

  public override void OnEnterStage()
  {
    LiveVariablesSystem.Instance.OnLiveVariablesUpdated += OnPromoUpdated;
    OnPromoUpdated();
  }

  public override void OnLeaveStage()
  {
    LiveVariablesSystem.Instance.OnLiveVariablesUpdated -= OnPromoUpdated;
  }

  public void OnPromoUpdated()
  {
    // The sprite is hidden first, so it ends up visible only when a check below finds a promo.
    NGUITools.SetActive(_promoSpriteShop.gameObject, false);
    if (_shopTag == "AppearsInShopMenu")
    {
      _availableShopEntries.Clear();
      _availableShopEntries.AddRange(Shop.Instance.GetShopEntriesWithTag(_shopTag));
      // Drops entries whose dependencies are unmet. Also drops owned non-consumables, unless they
      // also carry the tag plus "EvenIfOwned", e.g. "AppearsInShopMenuEvenIfOwned".
      _availableShopEntries.RemoveAll(item => !item.DependenciesAreSatisfied(false) || (item.NonConsumableAndOwned && !item.HasTag(_shopTag + "EvenIfOwned")));

      foreach (ShopEntry shopEntry in _availableShopEntries)
      {
        if (LiveVariablesSystem.Instance.LiveVariables.IsVariableExist("Promo." + shopEntry.Name) && _promoSpriteShop != null)
        {
          NGUITools.SetActive(_promoSpriteShop.gameObject, true);
        }
      }
    }
    else
    {
      if (ShopEntryName != string.Empty && _promoSpriteShop != null)
      {
        NGUITools.SetActive(_promoSpriteShop.gameObject, LiveVariablesSystem.Instance.LiveVariables.IsVariableExist("Promo." + ShopEntryName));
      }
    }
  }
}
