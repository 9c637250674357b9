/*
 * Service results: a success flag and error texts, plus one Value or an Items list; both lists
 * start empty.
 */
namespace Valratra.Meldavo.SharedModel.Operations;

public class BaseResponse
{
    public bool IsSuccess { get; set; }
    public List<string> Errors { get; set; } = new();
}

public class BaseResponse<T> : BaseResponse
{
    public T? Value { get; set; }
}

public class ListResponse<T> : BaseResponse
{
    public List<T> Items { get; set; } = new();
}
