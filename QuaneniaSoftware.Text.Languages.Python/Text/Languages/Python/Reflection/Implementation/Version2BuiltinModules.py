# Declarations of the Python 2 modules that are built into the interpreter (no source on the
# search path). Each module is the code between its '# name start' and '# name end' markers.

# array start
typecodes = ''
class array(object):
    """An array of basic values: characters, integers, floating point numbers."""
    typecode = ''
    itemsize = 0
    def __init__(self, typecode, initializer=None):
        pass
    def append(self, x):
        """Append a new item with value x to the end of the array."""
        pass
    def buffer_info(self):
        """Return a tuple (address, length) giving the memory address and length of the buffer."""
        return (0, 0)
    def byteswap(self):
        """Byteswap all items of the array."""
        pass
    def count(self, x):
        """Return the number of occurrences of x in the array."""
        return 0
    def extend(self, iterable):
        """Append items from iterable to the end of the array."""
        pass
    def fromlist(self, list):
        """Append items from the list."""
        pass
    def index(self, x):
        """Return the smallest i such that i is the index of the first occurrence of x."""
        return 0
    def insert(self, i, x):
        """Insert a new item with value x before position i."""
        pass
    def pop(self, i=-1):
        """Remove the item with the index i from the array and return it."""
        pass
    def remove(self, x):
        """Remove the first occurrence of x from the array."""
        pass
    def reverse(self):
        """Reverse the order of the items in the array."""
        pass
    def tolist(self):
        """Convert the array to an ordinary list with the same items."""
        return []
ArrayType = array
# array end

# audioop start
class error(Exception):
    pass
def add(fragment1, fragment2, width):
    """Return a fragment which is the addition of the two samples passed as parameters."""
    return b''
def avg(fragment, width):
    """Return the average over all samples in the fragment."""
    return 0
def max(fragment, width):
    """Return the maximum of the absolute value of all samples in a fragment."""
    return 0
def mul(fragment, width, factor):
    """Return a fragment that has all samples in the original fragment multiplied by factor."""
    return b''
def rms(fragment, width):
    """Return the root-mean-square of the fragment."""
    return 0
# audioop end

# binascii start
class Error(Exception):
    pass
class Incomplete(Exception):
    pass
def a2b_base64(string):
    """Convert a block of base64 data back to binary and return the binary data."""
    return b''
def b2a_base64(data):
    """Convert binary data to a line of ASCII characters in base64 coding."""
    return b''
def a2b_hex(hexstr):
    """Return the binary data represented by the hexadecimal string hexstr."""
    return b''
def b2a_hex(data):
    """Return the hexadecimal representation of the binary data."""
    return b''
def crc32(data, crc=0):
    """Compute CRC-32, the 32-bit checksum of data."""
    return 0
hexlify = b2a_hex
unhexlify = a2b_hex
# binascii end

# cPickle start
HIGHEST_PROTOCOL = 2
class PickleError(Exception):
    pass
class PicklingError(PickleError):
    pass
class UnpicklingError(PickleError):
    pass
def dump(obj, file, protocol=0):
    """Write a pickled representation of obj to the open file object file."""
    pass
def dumps(obj, protocol=0):
    """Return the pickled representation of the object as a string."""
    return ''
def load(file):
    """Read a string from the open file object file and interpret it as a pickle data stream."""
    pass
def loads(string):
    """Read a pickled object hierarchy from a string."""
    pass
# cPickle end

# cStringIO start
class StringIO(object):
    """A file-like object that reads and writes a string buffer."""
    def __init__(self, buffer=''):
        pass
    def close(self):
        """Free the memory buffer."""
        pass
    def getvalue(self):
        """Retrieve the entire contents of the file."""
        return ''
    def read(self, size=-1):
        """Read at most size bytes from the file."""
        return ''
    def readline(self, size=-1):
        """Read one entire line from the file."""
        return ''
    def seek(self, offset, whence=0):
        """Set the file's current position."""
        pass
    def tell(self):
        """Return the file's current position."""
        return 0
    def write(self, str):
        """Write a string to the file."""
        pass
# cStringIO end

# cmath start
e = 2.718281828459045
pi = 3.141592653589793
def acos(x):
    """Return the arc cosine of x."""
    return 0j
def asin(x):
    """Return the arc sine of x."""
    return 0j
def atan(x):
    """Return the arc tangent of x."""
    return 0j
def cos(x):
    """Return the cosine of x."""
    return 0j
def exp(x):
    """Return the exponential value e**x."""
    return 0j
def log(x, base=None):
    """Return the logarithm of x to the given base."""
    return 0j
def phase(x):
    """Return the phase of x."""
    return 0.0
def polar(x):
    """Return the representation of x in polar coordinates."""
    return (0.0, 0.0)
def rect(r, phi):
    """Return the complex number x with polar coordinates r and phi."""
    return 0j
def sin(x):
    """Return the sine of x."""
    return 0j
def sqrt(x):
    """Return the square root of x."""
    return 0j
# cmath end

# datetime start
MINYEAR = 1
MAXYEAR = 9999
class timedelta(object):
    """A duration expressing the difference between two date, time, or datetime instances."""
    days = 0
    seconds = 0
    microseconds = 0
    def __init__(self, days=0, seconds=0, microseconds=0, milliseconds=0, minutes=0, hours=0, weeks=0):
        pass
    def total_seconds(self):
        """Return the total number of seconds contained in the duration."""
        return 0.0
class date(object):
    """An idealized naive date."""
    year = 0
    month = 0
    day = 0
    def __init__(self, year, month, day):
        pass
    def isoformat(self):
        """Return a string representing the date in ISO 8601 format."""
        return ''
    def replace(self, year=None, month=None, day=None):
        """Return a date with the same value, except for those parameters given new values."""
        return date(1, 1, 1)
    def strftime(self, format):
        """Return a string representing the date, controlled by an explicit format string."""
        return ''
    def weekday(self):
        """Return the day of the week as an integer, where Monday is 0 and Sunday is 6."""
        return 0
    @classmethod
    def today(cls):
        """Return the current local date."""
        return date(1, 1, 1)
class time(object):
    """An idealized time, independent of any particular day."""
    hour = 0
    minute = 0
    second = 0
    microsecond = 0
    def __init__(self, hour=0, minute=0, second=0, microsecond=0, tzinfo=None):
        pass
    def isoformat(self):
        """Return a string representing the time in ISO 8601 format."""
        return ''
class datetime(date):
    """A combination of a date and a time."""
    hour = 0
    minute = 0
    second = 0
    microsecond = 0
    def __init__(self, year, month, day, hour=0, minute=0, second=0, microsecond=0, tzinfo=None):
        pass
    def date(self):
        """Return date object with same year, month and day."""
        return date(1, 1, 1)
    def time(self):
        """Return time object with same hour, minute, second and microsecond."""
        return time()
    @classmethod
    def now(cls, tz=None):
        """Return the current local date and time."""
        return datetime(1, 1, 1)
    @classmethod
    def utcnow(cls):
        """Return the current UTC date and time."""
        return datetime(1, 1, 1)
    @classmethod
    def strptime(cls, date_string, format):
        """Return a datetime corresponding to date_string, parsed according to format."""
        return datetime(1, 1, 1)
class tzinfo(object):
    """An abstract base class for time zone information objects."""
    def utcoffset(self, dt):
        """Return offset of local time from UTC."""
        return timedelta()
# datetime end

# errno start
errorcode = {}
EPERM = 1
ENOENT = 2
ESRCH = 3
EINTR = 4
EIO = 5
EBADF = 9
EAGAIN = 11
ENOMEM = 12
EACCES = 13
EEXIST = 17
ENOTDIR = 20
EISDIR = 21
EINVAL = 22
ENOSPC = 28
EPIPE = 32
# errno end

# exceptions start
class BaseException(object):
    """The base class for all built-in exceptions."""
    args = ()
    message = ''
class Exception(BaseException):
    """All built-in, non-system-exiting exceptions are derived from this class."""
    pass
class StandardError(Exception):
    """The base class for all built-in exceptions except StopIteration, GeneratorExit, KeyboardInterrupt and SystemExit."""
    pass
class ArithmeticError(StandardError):
    pass
class LookupError(StandardError):
    pass
class EnvironmentError(StandardError):
    errno = 0
    strerror = ''
    filename = ''
class IOError(EnvironmentError):
    pass
class OSError(EnvironmentError):
    pass
class ValueError(StandardError):
    pass
class TypeError(StandardError):
    pass
class KeyError(LookupError):
    pass
class IndexError(LookupError):
    pass
# exceptions end

# future_builtins start
def ascii(object):
    """Return a string containing a printable representation of an object, escaping non-ASCII characters."""
    return ''
def filter(function, iterable):
    """Return an iterator yielding those items of iterable for which function(item) is true."""
    pass
def hex(x):
    """Convert an integer number to a hexadecimal string."""
    return ''
def map(function, *iterables):
    """Return an iterator that applies function to every item of iterable."""
    pass
def oct(x):
    """Convert an integer number to an octal string."""
    return ''
def zip(*iterables):
    """Return an iterator of tuples."""
    pass
# future_builtins end

# gc start
DEBUG_STATS = 1
DEBUG_COLLECTABLE = 2
DEBUG_UNCOLLECTABLE = 4
DEBUG_SAVEALL = 32
DEBUG_LEAK = 38
garbage = []
def enable():
    """Enable automatic garbage collection."""
    pass
def disable():
    """Disable automatic garbage collection."""
    pass
def isenabled():
    """Return true if automatic collection is enabled."""
    return False
def collect(generation=2):
    """Run a full collection and return the number of unreachable objects found."""
    return 0
def get_count():
    """Return the current collection counts as a tuple."""
    return (0, 0, 0)
def get_objects():
    """Return a list of all objects tracked by the collector."""
    return []
def get_referrers(*objs):
    """Return the list of objects that directly refer to any of objs."""
    return []
def get_referents(*objs):
    """Return a list of objects directly referred to by any of the arguments."""
    return []
def get_threshold():
    """Return the current collection thresholds as a tuple."""
    return (0, 0, 0)
def set_threshold(threshold0, threshold1=None, threshold2=None):
    """Set the garbage collection thresholds."""
    pass
# gc end

# imageop start
class error(Exception):
    pass
def crop(image, psize, width, height, x0, y0, x1, y1):
    """Return the selected part of image."""
    return ''
def scale(image, psize, width, height, newwidth, newheight):
    """Return image scaled to size newwidth by newheight."""
    return ''
# imageop end

# imp start
PY_SOURCE = 1
PY_COMPILED = 2
C_EXTENSION = 3
PKG_DIRECTORY = 5
C_BUILTIN = 6
PY_FROZEN = 7
def find_module(name, path=None):
    """Try to find the module name."""
    return (None, '', ('', '', 0))
def get_magic():
    """Return the magic string value used to recognize byte-compiled code files."""
    return ''
def get_suffixes():
    """Return a list of 3-element tuples, each describing a particular type of module."""
    return []
def load_module(name, file, pathname, description):
    """Load a module that was previously found by find_module()."""
    pass
def new_module(name):
    """Return a new empty module object called name."""
    pass
def reload(module):
    """Reload a previously imported module."""
    return module
# imp end

# itertools start
def accumulate(iterable, func=None):
    """Make an iterator that returns accumulated sums."""
    pass
def chain(*iterables):
    """Make an iterator that returns elements from the first iterable until it is exhausted, then proceeds to the next iterable."""
    pass
def combinations(iterable, r):
    """Return r length subsequences of elements from the input iterable."""
    pass
def count(start=0, step=1):
    """Make an iterator that returns evenly spaced values starting with start."""
    pass
def cycle(iterable):
    """Make an iterator returning elements from the iterable and saving a copy of each."""
    pass
def dropwhile(predicate, iterable):
    """Make an iterator that drops elements from the iterable as long as the predicate is true."""
    pass
def groupby(iterable, key=None):
    """Make an iterator that returns consecutive keys and groups from the iterable."""
    pass
def islice(iterable, *args):
    """Make an iterator that returns selected elements from the iterable."""
    pass
def permutations(iterable, r=None):
    """Return successive r length permutations of elements in the iterable."""
    pass
def product(*iterables, **kwargs):
    """Cartesian product of input iterables."""
    pass
def repeat(object, times=None):
    """Make an iterator that returns object over and over again."""
    pass
def starmap(function, iterable):
    """Make an iterator that computes the function using arguments obtained from the iterable."""
    pass
def takewhile(predicate, iterable):
    """Make an iterator that returns elements from the iterable as long as the predicate is true."""
    pass
def tee(iterable, n=2):
    """Return n independent iterators from a single iterable."""
    return ()
# itertools end

# marshal start
version = 2
def dump(value, file, version=2):
    """Write the value on the open file."""
    pass
def dumps(value, version=2):
    """Return the bytes that would be written to a file by dump(value, file)."""
    return b''
def load(file):
    """Read one value from the open file and return it."""
    pass
def loads(bytes):
    """Convert the bytes object to a value."""
    pass
# marshal end

# math start
e = 2.718281828459045
pi = 3.141592653589793
def acos(x):
    """Return the arc cosine of x, in radians."""
    return 0.0
def asin(x):
    """Return the arc sine of x, in radians."""
    return 0.0
def atan(x):
    """Return the arc tangent of x, in radians."""
    return 0.0
def atan2(y, x):
    """Return atan(y / x), in radians."""
    return 0.0
def ceil(x):
    """Return the ceiling of x, the smallest integer greater than or equal to x."""
    return 0
def cos(x):
    """Return the cosine of x radians."""
    return 0.0
def degrees(x):
    """Convert angle x from radians to degrees."""
    return 0.0
def exp(x):
    """Return e**x."""
    return 0.0
def fabs(x):
    """Return the absolute value of x."""
    return 0.0
def factorial(x):
    """Return x factorial."""
    return 0
def floor(x):
    """Return the floor of x, the largest integer less than or equal to x."""
    return 0
def fmod(x, y):
    """Return fmod(x, y), as defined by the platform C library."""
    return 0.0
def hypot(x, y):
    """Return the Euclidean norm, sqrt(x*x + y*y)."""
    return 0.0
def isinf(x):
    """Check if the float x is positive or negative infinity."""
    return False
def isnan(x):
    """Check if the float x is a NaN (not a number)."""
    return False
def log(x, base=None):
    """Return the logarithm of x to the given base."""
    return 0.0
def log10(x):
    """Return the base-10 logarithm of x."""
    return 0.0
def pow(x, y):
    """Return x raised to the power y."""
    return 0.0
def radians(x):
    """Convert angle x from degrees to radians."""
    return 0.0
def sin(x):
    """Return the sine of x radians."""
    return 0.0
def sqrt(x):
    """Return the square root of x."""
    return 0.0
def tan(x):
    """Return the tangent of x radians."""
    return 0.0
def trunc(x):
    """Return the Real value x truncated to an Integral."""
    return 0
# math end

# mmap start
ACCESS_READ = 1
ACCESS_WRITE = 2
ACCESS_COPY = 3
PAGESIZE = 4096
ALLOCATIONGRANULARITY = 65536
class mmap(object):
    """A memory-mapped file object."""
    def __init__(self, fileno, length, tagname=None, access=None, offset=0):
        pass
    def close(self):
        """Close the mmap."""
        pass
    def find(self, sub, start=0, end=None):
        """Return the lowest index in the object where the subsequence sub is found."""
        return 0
    def flush(self, offset=0, size=0):
        """Flush changes made to the in-memory copy of a file back to disk."""
        pass
    def read(self, num):
        """Return a string containing up to num bytes starting from the current file position."""
        return b''
    def seek(self, pos, whence=0):
        """Set the file's current position."""
        pass
    def size(self):
        """Return the length of the file."""
        return 0
    def tell(self):
        """Return the current position of the file pointer."""
        return 0
    def write(self, string):
        """Write the bytes in string into memory at the current position of the file pointer."""
        pass
# mmap end

# msvcrt start
LK_LOCK = 1
LK_NBLCK = 2
LK_UNLCK = 0
def getch():
    """Read a keypress and return the resulting character."""
    return ''
def getwch():
    """Wide char variant of getch()."""
    return ''
def kbhit():
    """Return true if a keypress is waiting to be read."""
    return False
def locking(fd, mode, nbytes):
    """Lock part of a file based on file descriptor fd from the C runtime."""
    pass
def putch(char):
    """Print the character char to the console without buffering."""
    pass
def setmode(fd, flags):
    """Set the line-end translation mode for the file descriptor fd."""
    return 0
# msvcrt end

# operator start
def abs(a):
    """Return the absolute value of a."""
    pass
def add(a, b):
    """Return a + b, for a and b numbers."""
    pass
def attrgetter(*attrs):
    """Return a callable object that fetches attr from its operand."""
    pass
def contains(a, b):
    """Return the outcome of the test b in a."""
    return False
def eq(a, b):
    """Return a == b."""
    return False
def getitem(a, b):
    """Return the value of a at index b."""
    pass
def itemgetter(*items):
    """Return a callable object that fetches item from its operand."""
    pass
def methodcaller(name, *args):
    """Return a callable object that calls the method name on its operand."""
    pass
def mul(a, b):
    """Return a * b, for a and b numbers."""
    pass
def not_(obj):
    """Return the outcome of not obj."""
    return False
def sub(a, b):
    """Return a - b."""
    pass
def truth(obj):
    """Return True if obj is true, and False otherwise."""
    return False
# operator end

# parser start
class ParserError(Exception):
    pass
class STType(object):
    """The type of the objects returned by expr(), suite() and sequence2st()."""
    def compile(self, filename='<syntax-tree>'):
        """Compile the syntax tree into a code object."""
        pass
    def isexpr(self):
        """Return true if the syntax tree represents an expression."""
        return False
    def issuite(self):
        """Return true if the syntax tree represents a suite."""
        return False
    def tolist(self, line_info=False, col_info=False):
        """Return the syntax tree as a list."""
        return []
def expr(source):
    """Parse the parameter source as if it were an input to compile(source, 'file.py', 'eval')."""
    return STType()
def suite(source):
    """Parse the parameter source as if it were an input to compile(source, 'file.py', 'exec')."""
    return STType()
def sequence2st(sequence):
    """Accept a parse tree represented as a sequence and build an internal representation if possible."""
    return STType()
# parser end

# signal start
SIG_DFL = 0
SIG_IGN = 1
SIGABRT = 22
SIGFPE = 8
SIGILL = 4
SIGINT = 2
SIGSEGV = 11
SIGTERM = 15
def default_int_handler(signalnum, frame):
    """The default handler for SIGINT, which raises KeyboardInterrupt."""
    pass
def getsignal(signalnum):
    """Return the current signal handler for the signal signalnum."""
    pass
def signal(signalnum, handler):
    """Set the handler for signal signalnum to the function handler."""
    pass
# signal end

# sys start
argv = []
byteorder = ''
builtin_module_names = ()
copyright = ''
dont_write_bytecode = False
exec_prefix = ''
executable = ''
flags = None
float_info = None
hexversion = 0
maxsize = 0
maxunicode = 0
meta_path = []
modules = {}
path = []
path_hooks = []
path_importer_cache = {}
platform = ''
prefix = ''
stderr = None
stdin = None
stdout = None
version = ''
version_info = ()
warnoptions = []
def displayhook(value):
    """Print value to stdout and save it in builtins._."""
    pass
def exc_info():
    """Return a tuple of three values that give information about the exception that is currently being handled."""
    return (None, None, None)
def excepthook(type, value, traceback):
    """Print out a given traceback and exception to sys.stderr."""
    pass
def exit(arg=None):
    """Exit from Python."""
    pass
def getdefaultencoding():
    """Return the name of the current default string encoding used by the Unicode implementation."""
    return ''
def getfilesystemencoding():
    """Return the name of the encoding used to convert Unicode filenames into system file names."""
    return ''
def getrecursionlimit():
    """Return the current value of the recursion limit."""
    return 0
def getrefcount(object):
    """Return the reference count of the object."""
    return 0
def getsizeof(object, default=None):
    """Return the size of an object in bytes."""
    return 0
def setrecursionlimit(limit):
    """Set the maximum depth of the Python interpreter stack to limit."""
    pass
def settrace(tracefunc):
    """Set the system's trace function."""
    pass
# sys end

# thread start
class error(Exception):
    pass
class LockType(object):
    """The type of lock objects."""
    def acquire(self, waitflag=1):
        """Acquire the lock."""
        return False
    def locked(self):
        """Return the status of the lock."""
        return False
    def release(self):
        """Release the lock."""
        pass
def allocate_lock():
    """Return a new lock object."""
    return LockType()
def exit():
    """Raise the SystemExit exception."""
    pass
def get_ident():
    """Return the 'thread identifier' of the current thread."""
    return 0
def start_new_thread(function, args, kwargs=None):
    """Start a new thread and return its identifier."""
    return 0
# thread end

# time start
altzone = 0
daylight = 0
timezone = 0
tzname = ('', '')
class struct_time(object):
    """The type of the time value sequence returned by gmtime(), localtime() and strptime()."""
    tm_year = 0
    tm_mon = 0
    tm_mday = 0
    tm_hour = 0
    tm_min = 0
    tm_sec = 0
    tm_wday = 0
    tm_yday = 0
    tm_isdst = 0
def asctime(t=None):
    """Convert a tuple or struct_time representing a time to a string."""
    return ''
def clock():
    """Return the current processor time as a floating point number expressed in seconds."""
    return 0.0
def ctime(secs=None):
    """Convert a time expressed in seconds since the epoch to a string representing local time."""
    return ''
def gmtime(secs=None):
    """Convert a time expressed in seconds since the epoch to a struct_time in UTC."""
    return struct_time()
def localtime(secs=None):
    """Like gmtime() but converts to local time."""
    return struct_time()
def mktime(t):
    """The inverse function of localtime()."""
    return 0.0
def sleep(secs):
    """Suspend execution of the calling thread for the given number of seconds."""
    pass
def strftime(format, t=None):
    """Convert a tuple or struct_time representing a time to a string as specified by the format argument."""
    return ''
def strptime(string, format='%a %b %d %H:%M:%S %Y'):
    """Parse a string representing a time according to a format."""
    return struct_time()
def time():
    """Return the time in seconds since the epoch as a floating point number."""
    return 0.0
# time end

# zipimport start
class ZipImportError(ImportError):
    pass
class zipimporter(object):
    """An importer of modules from ZIP archives."""
    archive = ''
    prefix = ''
    def __init__(self, archivepath):
        pass
    def find_module(self, fullname, path=None):
        """Search for a module specified by fullname."""
        pass
    def get_data(self, pathname):
        """Return the data associated with pathname."""
        return b''
    def is_package(self, fullname):
        """Return True if the module specified by fullname is a package."""
        return False
    def load_module(self, fullname):
        """Load the module specified by fullname."""
        pass
# zipimport end

# zlib start
DEFLATED = 8
MAX_WBITS = 15
Z_BEST_COMPRESSION = 9
Z_BEST_SPEED = 1
Z_DEFAULT_COMPRESSION = -1
class error(Exception):
    pass
def adler32(data, value=1):
    """Compute an Adler-32 checksum of data."""
    return 0
def compress(data, level=-1):
    """Compress the bytes in data, returning a bytes object containing compressed data."""
    return b''
def compressobj(level=-1, method=8, wbits=15):
    """Return a compression object, to be used for compressing data streams that won't fit into memory at once."""
    pass
def crc32(data, value=0):
    """Compute a CRC (Cyclic Redundancy Check) checksum of data."""
    return 0
def decompress(data, wbits=15, bufsize=16384):
    """Decompress the bytes in data, returning a bytes object containing the uncompressed data."""
    return b''
def decompressobj(wbits=15):
    """Return a decompression object, to be used for decompressing data streams that won't fit into memory at once."""
    pass
# zlib end
