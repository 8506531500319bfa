/*
 * Three value levels, numbered zero to two: None, Optional, Required.
 */
namespace Mono.Options {
    public enum OptionValueType {
            None = 0,
            Optional = 1,
            Required = 2
    }
}
