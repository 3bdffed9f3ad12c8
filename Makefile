# Builds the stand-in for the Windows API, runs the tests and starts the program.
STUBS = stubs/bin
export LD_LIBRARY_PATH := $(CURDIR)/$(STUBS):$(LD_LIBRARY_PATH)

$(STUBS)/libwinapi.so: stubs/winapi.c
	mkdir -p $(STUBS)
	gcc -shared -fPIC -o $@ $<
	for name in user32 advapi32 kernel32 Powrprof; do ln -sf libwinapi.so $(STUBS)/lib$$name.so; done

test: $(STUBS)/libwinapi.so
	WINAPI_LOG=$(CURDIR)/$(STUBS)/winapi.log xvfb-run -a dotnet test tests/AutoShutDown.Tests.csproj

run: $(STUBS)/libwinapi.so
	dotnet build src/AutoShutDown.csproj
	mono src/bin/Debug/net48/AutoShutDown.exe

.PHONY: test run
