// Stand-in for the in-app purchase plug-in's product record: a product id and its store price text.
public class ProductDetail
{
	public string ProductId { get; private set; }
	public string Price { get; private set; }

	public ProductDetail(string productId, string price)
	{
		ProductId = productId;
		Price = price;
	}
}
