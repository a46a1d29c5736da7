/*
 * Sets up the HTTP client used for API requests and turns failed responses into readable error
 * text. ConfigureHandler and ConfigureClient fix decompression, cookie and certificate options,
 * the base address and the timeout. BuildHttpExceptionMessage builds a message from the status
 * code, the response body and the request. OnValidationFailed forces a logout when the failed
 * result is a 401 response.
 */
using System;
using SolmeTix;
using SolmeTix.Http;
using System.Net;
using System.Net.Http;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Реализация HttpService для запросов в GarvizaAPI
	/// </summary>
	[Service]
	public class GarvizaHttpService : HttpService
	{
		protected override void ConfigureHandler(HttpClientHandler handler)
		{
			// Gzip responses are decompressed by the handler, so the content is read as plain
			// text.
			handler.AutomaticDecompression = DecompressionMethods.GZip;
			// With cookies off, no cookies are stored or sent automatically between requests.
			handler.UseCookies = false;
			handler.ClientCertificateOptions = ClientCertificateOption.Manual;
		}

		protected override void ConfigureClient(HttpClient client)
		{
			// Requests built with relative URIs resolve against this address from the feature
			// settings.
			client.BaseAddress = CoreContext.Features.BaseURL;
			client.Timeout = TimeSpan.FromSeconds(60);
		}

		protected override string BuildHttpExceptionMessage(RequestBuilder builder, HttpResponseMessage res, HttpRequestException ex)
		{
			// The body is read synchronously because the method must return a string. When the
			// body is not blank, it replaces the fallback text.
			var error = res.Content?.ReadAsStringAsync().Result;

			// A blank body becomes null so that each `??` below picks the default text. For
			// example, a 404 with an empty body gives "404 URL не найден. GET <uri>".
			if (error.IsNullOrWhiteSpace())
				error = null;

			switch (res.StatusCode)
			{
				case HttpStatusCode.NotFound:
					return $"404 {error ?? "URL не найден"}. {builder.Message.Method} {builder.UriString}";
				case HttpStatusCode.Unauthorized:
					return $"401. {error ?? "Удаленный сервер отклонил авторизацию"}. {builder.Message.Method} {builder.UriString}";
				case HttpStatusCode.ServiceUnavailable:
					return $"503. {error ?? "Сервис недоступен"}. {builder.Message.Method} {builder.UriString}";
				case HttpStatusCode.InternalServerError:
					return $"500. {error ?? "Внутренняя ошибка на сервере"}. {builder.Message.Method} {builder.UriString} {ex.Message} ";
				case HttpStatusCode.Forbidden:
					return $"403. {error  ?? "Доступ запрещен"}. {builder.Message.Method} {builder.UriString}";
				case HttpStatusCode.BadRequest:
					return $"400. {error ?? "Неверный запрос"}. {builder.Message.Method} {builder.UriString}";
				case HttpStatusCode.BadGateway:
					return $"502. {error  ?? "Нет соединения с сервером"}. {builder.Message.Method} {builder.UriString}";
				// Any other status gives its enum name, the exception message, the method and URI,
				// then the body. The body part is empty when it was blank.
				default:
					return $"{res.StatusCode} {ex.Message}. {builder.Message.Method} {builder.UriString}. {error}";
			}
		}

		protected override void OnValidationFailed<T>(RequestHandler<T> handler, T result, Exception ex, Action repeateValidate)
		{
			// Only a 401 response ends the session. Other failures take no action here, and
			// repeateValidate is not called.
			if (result is HttpResponseMessage res && res.StatusCode == HttpStatusCode.Unauthorized)
			{
				CoreContext.SessionService.ForceLogout();
			}
		}
	}
}
