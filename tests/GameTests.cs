using System;
using UnityEngine;
using Xunit;

public class GameTests {
	[Fact]
	public void TransformSetters () {
		Transform trans = new GameObject().transform;
		trans.SetZ(9);
		trans.SetWithCurrentZ(new Vector3(3, 4, 5));
		Assert.Equal(new Vector3(3, 4, 9), trans.localPosition);
		trans.SetX(6);
		trans.SetY(7);
		Assert.Equal(new Vector3(6, 7, 9), trans.localPosition);
	}

	[Fact]
	public void GetLanguageAsksTheHandler () {
		WindowsStoreConnection.GetLanguage();
		Assert.Equal("", WindowsStoreConnection.Language);
		WindowsStoreConnection.GetLanguageEvent += (sender, args) => WindowsStoreConnection.Language = "de";
		WindowsStoreConnection.GetLanguage();
		Assert.Equal("de", WindowsStoreConnection.Language);
	}
}
