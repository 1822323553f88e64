/*
 * Plain data holder with four string properties and no behaviour; even Price is text.
 */
using UnityEngine;

public class PurchasItem
{
    public PurchasItem()
    {
    }

    public string Identifer { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public string Price { get; set; }
}
