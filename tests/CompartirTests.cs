/*
 * Tests Instagram sharing through AndroidInstagramManager, plus the Facebook wrappers, by
 * comparing the console lines written and the results reported. Resultado listens on the static
 * OnPostingCompleteAction only while one action runs. It removes the listener in finally, so a
 * throwing action leaves nothing subscribed for later tests.
 */
using System;
using UnityEngine;
using Xunit;
using static Escena;

// Sharing an image to Instagram and the Facebook wrappers.
public class CompartirTests {
	static InstagramPostResult? Resultado(Action accion) {
		InstagramPostResult? resultado = null;
		// The last reported result wins. Null means nothing was reported.
		Action<InstagramPostResult> oyente = valor => resultado = valor;
		AndroidInstagramManager.OnPostingCompleteAction += oyente;
		try {
			accion();
		} finally {
			AndroidInstagramManager.OnPostingCompleteAction -= oyente;
		}
		return resultado;
	}

	[Fact]
	public void AndroidInstagramManager_ShareEntregaElPNGYRecibeLaRespuesta() {
		InstagramPostResult? resultado = null;
		// The proxy reads the PNG's size back as 4x2. It then answers OnPostFailed with "1", which
		// must come out as NO_APPLICATION_INSTALLED.
		string[] salida = Salida(() => resultado = Resultado(() => AndroidInstagramManager.instance.Share(new Texture2D(4, 2), "hola")));
		Assert.Equal(new[] { "Instagram post: \"hola\" with a 4x2 image" }, salida);
		Assert.Equal(InstagramPostResult.NO_APPLICATION_INSTALLED, resultado);
	}

	[Theory]
	[InlineData("OnPostSuccess", null, InstagramPostResult.RESULT_OK)]
	[InlineData("OnPostFailed", "1", InstagramPostResult.NO_APPLICATION_INSTALLED)]
	[InlineData("OnPostFailed", "2", InstagramPostResult.INTERNAL_EXCEPTION)]
	[InlineData("OnPostFailed", "7", InstagramPostResult.NO_APPLICATION_INSTALLED)]
	public void AndroidInstagramManager_RespuestasDelLadoAndroid(string mensaje, string codigo, InstagramPostResult esperado) {
		GameObject manager = AndroidInstagramManager.instance.gameObject;
		Assert.Equal(esperado, Resultado(() => manager.SendMessage(mensaje, codigo)));
	}

	[Fact]
	public void SPFacebookAnalytics_CadaLlamadaEnviaUnEvento() {
		string[] salida = Salida(() => {
			SPFacebookAnalytics.ActivateApp();
			SPFacebookAnalytics.AddedToCart(2.5f, "cofre", "item");
			SPFacebookAnalytics.InitiatedCheckout(10f, 2, "item", "llave", false, "EUR");
			SPFacebookAnalytics.CompletedTutorial(true, "nivel2");
		});
		// With no currency given, AddedToCart sends USD. The booleans go out as 0 and 1, and the
		// parameters appear in the order listed.
		Assert.Equal(new[] {
			"FB.ActivateApp",
			"FB.AppEvents.LogEvent fb_mobile_add_to_cart valueToSum=2.5 fb_content_id=cofre fb_content_type=item fb_currency=USD",
			"FB.AppEvents.LogEvent fb_mobile_initiated_checkout valueToSum=10 fb_content_type=item fb_content_id=llave fb_num_items=2 fb_payment_info_available=0 fb_currency=EUR",
			"FB.AppEvents.LogEvent fb_mobile_tutorial_completion fb_success=1 fb_content_id=nivel2",
		}, salida);
	}

	[Fact]
	public void FB_APIResult_SinErrorTieneExitoYConErrorFalla() {
		// With no Error, the call counts as a success: Responce carries the text and Error is an
		// empty string. A failure reverses this.
		FB_APIResult exito = new FB_APIResult(new FBResult { Text = "{\"id\":\"1\"}" });
		Assert.True(exito.IsSucceeded);
		Assert.Equal("{\"id\":\"1\"}", exito.Responce);
		Assert.Equal("", exito.Error);

		FB_APIResult fallo = new FB_APIResult(new FBResult { Text = "{}", Error = "400 Bad Request" });
		Assert.False(fallo.IsSucceeded);
		Assert.Equal("400 Bad Request", fallo.Error);
		Assert.Equal("", fallo.Responce);
	}

	[Fact]
	public void FBObject_SetCreatedTimeYAddImageUrl() {
		FBObject objeto = new FBObject();
		objeto.SetCreatedTime("2015-03-01T10:20:30");
		Assert.Equal(new DateTime(2015, 3, 1, 10, 20, 30), objeto.CreatedTime);
		objeto.AddImageUrl("https://example.org/a.png");
		Assert.Equal(new[] { "https://example.org/a.png" }, objeto.ImageUrls);

		// A string that is not a date throws FormatException, yet CreatedTimeString still keeps
		// "ayer".
		Assert.Throws<FormatException>(() => objeto.SetCreatedTime("ayer"));
		Assert.Equal("ayer", objeto.CreatedTimeString);
	}
}
