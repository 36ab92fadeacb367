/*
 * Declares one method that parses a Stream<E> into a Maybe<T>.
 */
using Griffon.Lorlavik;

namespace Parseb {
    public interface IParser<T,E> {
        Maybe<T> Parse(Stream<E> s);
    }
}
