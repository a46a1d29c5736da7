using System;
using System.Threading.Tasks;

namespace SolmeTix.Http
{
    /// <summary>
    /// A sent request: its result is validated, and a failed validation goes to
    /// HttpService.OnValidationFailed before it faults the handler.
    /// </summary>
    public class RequestHandler<T>
    {
        private readonly HttpService _service;
        private readonly Func<Task<T>> _request;
        private readonly Func<T, Exception> _validate;
        private readonly TaskCompletionSource<T> _result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);

        internal RequestHandler(HttpService service, Func<Task<T>> request, Func<T, Exception> validate)
        {
            _service = service;
            _request = request;
            _validate = validate;
            Run();
        }

        public async Task<TResult> Continue<TResult>(Func<T, TResult> continuation)
        {
            return continuation(await _result.Task);
        }

        private async void Run()
        {
            try
            {
                var result = await _request();
                var error = _validate(result);
                if (error == null)
                {
                    _result.TrySetResult(result);
                    return;
                }

                // The service may send the request again; that outcome then becomes this one's.
                var repeated = false;
                _service.ValidationFailed(this, result, error, () =>
                {
                    repeated = true;
                    Run();
                });
                if (!repeated)
                    _result.TrySetException(error);
            }
            catch (Exception ex)
            {
                _result.TrySetException(ex);
            }
        }
    }
}
