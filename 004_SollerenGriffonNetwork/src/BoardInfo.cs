/*
 * Holds one board post of five integers, three strings and one boolean. Create builds it from a
 * LitJson object, and ToString writes it back as a JSON object string. Create copies only keys
 * that are present, so missing strings stay null and missing numbers stay 0. CreateList applies
 * Create to each array element in index order.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network {
[Serializable]
public class BoardInfo {

		private int id;

		private string title;

		private string body;

		private int like;

		/// <summary>
		/// Liked is a boolean kept apart from the integer Like; Create reads them from the separate
		/// keys like and liked, so either may be set without the other.
		/// </summary>
		private bool liked;

		private int commentCount;

		private int authorId;

		private string authorName;

		private int commentedAt;

		public int Id {
			get {
				return this.id;
			}
			set {
				this.id = value;
			}
		}

		public string Title {
			get {
				return this.title;
			}
			set {
				this.title = value;
			}
		}

		public string Body {
			get {
				return this.body;
			}
			set {
				this.body = value;
			}
		}

		public int Like {
			get {
				return this.like;
			}
			set {
				this.like = value;
			}
		}

		public bool Liked {
			get {
				return this.liked;
			}
			set {
				this.liked = value;
			}
		}

		public int CommentCount {
			get {
				return this.commentCount;
			}
			set {
				this.commentCount = value;
			}
		}

		public int AuthorId {
			get {
				return this.authorId;
			}
			set {
				this.authorId = value;
			}
		}

		public string AuthorName {
			get {
				return this.authorName;
			}
			set {
				this.authorName = value;
			}
		}

		public int CommentedAt {
			get {
				return this.commentedAt;
			}
			set {
				this.commentedAt = value;
			}
		}

		/// <summary>
		/// Title, body and author name are written as escaped JSON strings. Liked is written as true or
		/// false. For example, {"id":7,"title":"Hi",...,"liked":true,...}.
		/// </summary>
		public override string ToString()
		{
			string[] json = new string [] {
				"\"id\":" + Id,
				"\"title\":" + new JsonData(Title ?? "").ToJson(),
				"\"body\":" + new JsonData(Body ?? "").ToJson(),
				"\"like\":" + Like,
				"\"liked\":" + (Liked?"true":"false"),
				"\"commentCount\":" + CommentCount,
				"\"authorId\":" + AuthorId,
				"\"authorName\":" + new JsonData(AuthorName ?? "").ToJson(),
				"\"commentedAt\":" + CommentedAt
			};

			return "{" + string.Join(",", json) + "}";
		}

		/// <summary>
		/// Returns null for null input; for {"id":7,"liked":true} the result has Id 7, Liked true,
		/// Like and CommentCount 0, and Title, Body and AuthorName null.
		/// </summary>
		public static BoardInfo Create (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entity = new BoardInfo();

			JsonData wrappedId;

			if (jsonData.TryGetValue ("id", out wrappedId)) {

				entity.Id = (int)wrappedId;
			}

			JsonData wrappedTitle;

			if (jsonData.TryGetValue ("title", out wrappedTitle)) {

				entity.Title = (string)wrappedTitle;
			}

			JsonData wrappedBody;

			if (jsonData.TryGetValue ("body", out wrappedBody)) {

				entity.Body = (string)wrappedBody;
			}

			JsonData wrappedLike;

			if (jsonData.TryGetValue ("like", out wrappedLike)) {

				entity.Like = (int)wrappedLike;
			}

			JsonData wrappedLiked;

			if (jsonData.TryGetValue ("liked", out wrappedLiked)) {

				// The value is cast to bool, so the liked key must hold a JSON boolean rather than
				// a number such as 1.
				entity.Liked = (bool)wrappedLiked;
			}

			JsonData wrappedCommentCount;

			if (jsonData.TryGetValue ("commentCount", out wrappedCommentCount)) {

				entity.CommentCount = (int)wrappedCommentCount;
			}

			JsonData wrappedAuthorId;

			if (jsonData.TryGetValue ("authorId", out wrappedAuthorId)) {

				entity.AuthorId = (int)wrappedAuthorId;
			}

			JsonData wrappedAuthorName;

			if (jsonData.TryGetValue ("authorName", out wrappedAuthorName)) {

				entity.AuthorName = (string)wrappedAuthorName;
			}

			JsonData wrappedCommentedAt;

			if (jsonData.TryGetValue ("commentedAt", out wrappedCommentedAt)) {

				// CommentedAt is stored as the raw integer received, with no conversion applied.
				entity.CommentedAt = (int)wrappedCommentedAt;
			}

			return entity;
		}

		/// <summary>
		/// Null input gives null while an empty array gives an empty list; each element goes
		/// through Create in index order.
		/// </summary>
		public static List<BoardInfo> CreateList (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entities = new List<BoardInfo> ();

			for (int i = 0; i < jsonData.Count; i++) {

				entities.Add (Create (jsonData [i]));
			}

			return entities;
		}

}
}
